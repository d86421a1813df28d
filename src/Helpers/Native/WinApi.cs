/*
 * Exposes user32 and kernel32 calls for finding, showing, activating and messaging windows and for
 * WOW64 checks; two helpers chain private imports into the window under the cursor and a window's
 * class name.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace E3series.Simplify.Helpers.Native
{
    /// <summary>
    /// Calls of Windows' user32 and kernel32
    /// </summary>
    internal static class WinApi
    {
        /// <summary>
        /// Sequential layout matches the native POINT, two 32-bit ints, so it marshals by value to
        /// WindowFromPoint.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Point
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out Point point);

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point point);

        /// <summary>
        /// CharSet.Unicode binds the wide-character GetClassNameW.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        [DllImport("kernel32.dll")]
        public static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        /// <summary>
        /// Gets the window under the cursor
        /// </summary>
        public static IntPtr GetWindowUnderCursor()
        {
            // When GetCursorPos fails, the point is never used and the result is IntPtr.Zero, the
            // same value WindowFromPoint gives where no window lies.
            return GetCursorPos(out Point point) ? WindowFromPoint(point) : IntPtr.Zero;
        }

        /// <summary>
        /// Gets the class name of the window
        /// </summary>
        /// <param name="hWnd">Window handle</param>
        public static string GetWindowClassName(IntPtr hWnd)
        {
            var className = new StringBuilder(256);
            // GetClassName returns the count of characters copied, and 0 on failure becomes an
            // empty string; longer names are cut to fit the 256-character buffer with its
            // terminator.
            return GetClassName(hWnd, className, className.Capacity) == 0 ? string.Empty : className.ToString();
        }
    }
}
