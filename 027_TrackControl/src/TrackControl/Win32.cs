using System;
using System.Runtime.InteropServices;

namespace TrackControl
{
    /// <summary>
    /// Функции Windows для перетаскивания окна без заголовка (Modals/Auth)
    /// </summary>
    internal static class Win32
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
