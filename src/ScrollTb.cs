/*
 * Scrolls a TextBox to its last line by sending the Win32 vertical-scroll message with the bottom
 * code to its window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lanraren
{
    public static class ScrollTb
    {
        private const int WM_VSCROLL = 0x115;
        private const int SB_BOTTOM = 7;

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int wMsg,
           IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Skipped on Unix, where user32.dll is absent; reading tb.Handle creates the window if
        /// needed.
        /// </summary>
        public static void ScrollToBottom(TextBox tb)
        {
            // EditorScrollToBottom
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                SendMessage(tb.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
        }
    }
}
