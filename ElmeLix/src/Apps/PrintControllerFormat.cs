/*
 * Builds a catalogue of image file formats from the public static ImageFormat properties of
 * System.Drawing, pairing each with its property name and the installed GDI+ encoder for it.
 * Instances can only be made inside the class, so Formats is the way to get them, and each read of
 * Formats runs the reflection and the encoder search again.
 */
using System;
using System.Reflection;
using System.Drawing.Imaging;
using System.Collections;
using System.Drawing.Printing;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 打印文件格式
    /// </summary>
    internal class PrintControllerFormat
    {
        #region 私有字段
        private string _Name = String.Empty;
        private ImageFormat _Format = null;
        private ImageCodecInfo _Codec = null;
        #endregion
        #region 构造函数
        /// <summary>
        /// Private so that entries are only filled in by Formats, which sets the three fields
        /// directly.
        /// </summary>
        private PrintControllerFormat() { }
        #endregion

        #region 属性
        /// <summary>
        /// 文件格式名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }
        /// <summary>
        /// 文件格式
        /// </summary>
        public ImageFormat Format
        {
            get { return _Format; }
        }
        /// <summary>
        /// 文件格式编码
        /// </summary>
        public ImageCodecInfo Codec
        {
            get { return _Codec; }
        }

        #endregion
        #region 公共属性

        public static PrintControllerFormat[] Formats
        {
            get
            {
                ArrayList list = new ArrayList();
                Type type = typeof(ImageFormat);
                PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Static);

                foreach (PropertyInfo property in properties)
                {
                    // Only properties typed ImageFormat, such as Png or Jpeg, become entries, and
                    // the property name becomes the format name.
                    if (property.PropertyType == type)
                    {
                        PrintControllerFormat format = new PrintControllerFormat();
                        format._Name = property.Name;
                        format._Format = (ImageFormat)property.GetValue(null, null);
                        // Codec is null for a format with no installed encoder, so callers reading
                        // it can get null.
                        format._Codec = GetImageCodecInfo(format._Format);
                        list.Add(format);
                    }
                }

                PrintControllerFormat[] formats = new PrintControllerFormat[list.Count];
                list.CopyTo(formats);
                return formats;
            }
        } 
        #endregion
        #region 公共方法

        /// <summary>
        /// 获取文件格式对应的编码器
        /// </summary>
        /// <param name="format">文件格式</param>
        /// <returns>返回编码器，未找到时返回null</returns>
        public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Compares each encoder's FormatID with the format's Guid and returns the first that
            // matches.
            foreach (ImageCodecInfo codec in codecs)
                if (codec.FormatID == format.Guid)
                    return codec;
            return null;
        }  
        #endregion
    }
}
