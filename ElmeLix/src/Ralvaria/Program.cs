/*
 * Records whether the OS is 64-bit, then allows only one running instance. The first copy reads an
 * optional '#'-separated argument as either login credentials or two parameters, then runs
 * FrmMain. A later copy brings the window titled Constant.AppName to the front and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ElmeLix.GUI;
using ElmeLix.Common;
using ElmeLix.Apps;
using System.Management;
using ElmeLix.Net;

namespace Ralvaria
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (Win32.Is64BitOperatingSystem())
                Constant.Is64BitOS = true;
            else
                Constant.Is64BitOS = false;
            bool bCreatedNew;  //判断程序运行的状态,多个程序运行下:false,唯一一个程序:true;
            // The mutex is named after Constant.AppName, so every copy asks for the same one and
            // only the first gets initial ownership with bCreatedNew true. The using block holds it until
            // the main window closes.
            using (Mutex mutex = new Mutex(true, Constant.AppName, out bCreatedNew))
            {
                if (bCreatedNew)
                {
                    if (args.Length > 0)
                    {
                        string[] Str = args[0].Split('#');
                        // Three or more parts, such as "u#p#x", give a user ID of "u" and a
                        // password of "p", and the rest is ignored. An argument without '#' yields
                        // one part and sets nothing.
                        if (Str.Length > 2)
                        {
                            NetClient.Instance.UserID = (string)Str[0];
                            NetClient.Instance.UserPwd = (string)Str[1];
                        }
                        // Exactly two parts, such as "a#b", fill both parameters instead of the
                        // credentials.
                        if (Str.Length == 2)
                        {
                            Constant.strParam = Str[0];
                            Constant.strParam2 = Str[1];
                        }
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmMain());
                }
                else
                {//已有一个该程序进程在运行
                    // A null class name makes the window caption alone decide the match.
                    IntPtr gw = Win32.FindWindow(null,Constant.AppName);
                    if (gw != IntPtr.Zero)//使主应用窗口到前端
                    {
                        Win32.ShowWindow(gw, 1);
                        Win32.BringWindowToTop(gw);
                        Win32.SetForegroundWindow(gw);
                    }
                    Application.Exit();
                }
            }
        }
    }
}
