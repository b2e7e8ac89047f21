using System;
using System.Runtime.InteropServices;

namespace ElmeLix.Apps
{
    /// <summary>
    /// Windows API calls used by the program: the single-instance window lookup, the grid's Delete
    /// key message and the frame copy of the video capture.
    /// </summary>
    public class Win32
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int VK_DELETE = 0x2E;

        private Win32() { }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Copies count bytes between two addresses given as 32-bit values, so it suits a 32-bit
        /// process only.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void memcpy(int dest, int src, int count);

        /// <summary>
        /// The same copy with 64-bit addresses and count, for a 64-bit process (Core/DShow.cs).
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void memcpy(long dest, long src, long count);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        /// <summary>
        /// A 64-bit process runs only on a 64-bit system; a 32-bit process is on one when it runs
        /// under WOW64.
        /// </summary>
        public static bool Is64BitOperatingSystem()
        {
            if (IntPtr.Size == 8) return true;

            bool bWow64;
            return IsWow64Process(GetCurrentProcess(), out bWow64) && bWow64;
        }
    }
}
