/*
 * Holds files and folders without overlap. A file is refused when it is already stored or lies in
 * or below a stored folder; a folder is refused when it equals or lies below a stored folder, and
 * adding one removes stored files in or below it. Both add methods first pass the path through
 * GetPhysicalPath, which asks QueryDosDevice where the drive letter points, so a drive mapped onto
 * a folder is stored by its target path.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.InteropServices;
using System.IO;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 列表型文件管理器
    /// </summary>
    public sealed class UniqueListFileSystemInfo : List<FileSystemInfo>
    {

        /// <summary>
        /// Reads the target that a device name such as "C:" maps to into the buffer; a zero result
        /// means the lookup failed.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint QueryDosDevice(string lpDeviceName, System.Text.StringBuilder lpTargetPath, int ucchMax);

        public UniqueListFileSystemInfo(Int32 cap) : base(cap) { }

        /// <summary>
        /// 添加唯一文件到列表中
        /// </summary>
        /// <param name="path">文件路径</param> 
        /// <returns>true=添加在列表里不同的文件</returns>
        internal bool AddUniqueFile(String path)
        {
            // When the drive cannot be resolved the path becomes null, File.Exists returns false
            // and the method returns false.
            path = GetPhysicalPath(path);
            if (File.Exists(path))
            {
                //检查是否存在父目录
                Boolean isExists = false;
                List<FileSystemInfo> dirs = FindAll((it) => { return it is DirectoryInfo; });
                if (dirs.Count > 0)
                {
                    string filedir = Path.GetDirectoryName(path);
                    isExists = dirs.Exists((it) =>
                    {
                        String dir = it.FullName;
                        // Case-insensitive test, with the separator, over the stored folder's
                        // length. A file in or below a stored folder is already covered and is
                        // not added; one in a sibling folder with a longer name is not.
                        return String.Compare(filedir + "\\", 0, dir + "\\", 0, dir.Length + 1, true) == 0;
                    });
                    if (isExists)
                        return false;
                }
                //检查是已在存储的文件中了
                List<FileSystemInfo> files = FindAll((it) => { return it is FileInfo; });
                isExists = files.Exists((it) =>
                {
                    String file = it.FullName;
                    // Compares the whole paths case-insensitively.
                    return String.Compare(path, file, true) == 0;
                });

                // True only when the file was added; a repeat leaves the list unchanged.
                if (!isExists)
                    Add(new FileInfo(path));

                return !isExists;
            }

            return false;
        }
        /// <summary>
        ///  添加唯一文件夹到列表中
        /// </summary>
        /// <param name="path">文件夹路径</param>
        /// <returns>true=添加在列表里不同的文件夹</returns>
        internal bool AddUniqueFolder(String path)
        {
            path = GetPhysicalPath(path);
            if (Directory.Exists(path))
            {
                //检查是已在存储的文夹中了
                List<FileSystemInfo> dirs = FindAll((it) => { return it is DirectoryInfo; });
                // Trailing backslashes are dropped so both spellings of a folder compare alike and
                // are stored the same way.
                string dir = path.TrimEnd('\\');
                if (dirs.Count > 0)
                {
                    Boolean isExists = dirs.Exists((it) =>
                    {
                        String name = it.FullName;
                        // True when the new folder equals or lies under a stored one: with C:\a
                        // stored, C:\a\b is refused but C:\ab is not, because of the added
                        // separator.
                        return String.Compare(dir + "\\", 0, name + "\\", 0, name.Length + 1, true) == 0;
                    });
                    if (isExists)
                        return false;
                }
                //检查是否存在该目录下的文件
                List<FileSystemInfo> subs = FindAll((it) =>
                {
                    if (it is FileInfo)
                    {
                        string subname = Path.GetDirectoryName(it.FullName);
                        return String.Compare(subname + "\\", 0, dir + "\\", 0, dir.Length + 1, true) == 0;
                    }
                    return false;
                });
                subs.ForEach((it) => { Remove(it); });


                Add(new DirectoryInfo(dir));
                return true;

            }
            return false;
        }

        /// <summary>
        /// 将Path或当前路径转为物理路径
        /// </summary>
        internal static String GetPhysicalPath(String path)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            // A relative path has no root and is refused the same way as a null or empty one.
            String root = Path.GetPathRoot(path);
            if (String.IsNullOrEmpty(root))
            {
                throw new ArgumentNullException("path");
            }
            // "C:\" becomes "C:", the device name form QueryDosDevice takes.
            String driver = root.Replace(@"\", "");
            System.Text.StringBuilder sb = new System.Text.StringBuilder(260);
            if (QueryDosDevice(driver, sb, sb.Capacity) != 0)
            {
                String realPath;
                // A target starting with \??\ is a drive mapped onto a folder; the prefix is cut
                // and the rest of the path joined to that folder, so if X: maps to \??\C:\data
                // then X:\a.txt becomes C:\data\a.txt. Any other target leaves the path as given.
                if (sb.ToString().StartsWith(@"\??\"))
                {
                    String rpath = sb.ToString().Remove(0, @"\??\".Length);
                    realPath = Path.Combine(rpath, path.Replace(Path.GetPathRoot(path), ""));
                }
                else
                {
                    realPath = path;
                }
                return realPath;
            }
            else
            {
                return null;
            }
        }
    }
}
