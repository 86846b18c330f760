/*
 * Exposes user32.dll functions as static extern methods. Managed callers can use them to release
 * mouse capture, send window messages, read combo-box and window rectangles, bracket custom
 * painting and animate a window, passing structs by ref so the native side can fill or read them.
 */
using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    public class ApiFunction
    {

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, WindowsMessage wMsg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo cbi);

        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Each BeginPaint must be matched by an EndPaint on the same window with the same
        /// PAINTSTRUCT.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll")]
        public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWndWindow, int dwTime, AnimateIdentity dwFlags);
    }
}
