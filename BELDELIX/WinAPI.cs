/*
 * Declares the few Win32 constants, enums and entry points used from user32 and gdi32.
 * GetWindowLong and SetWindowLong with GWL.EXSTYLE read and write a window's extended style, into
 * which the eExtendedStyles and NOACTIVATE bits can be or-ed. SetWindowPos takes eSetWindowPosFlag
 * bits cast to uint.
 */
using System;
using System.Runtime.InteropServices;    // DLL import

namespace BELDELIX
{
    /// <summary>
    /// user32 / gdi32 declarations used by the forms.
    /// </summary>
    public static class WinAPI
    {
        #region 定数
        // ウィンドウの拡張スタイル
        public const int WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// Holds the same bit under two more names, so any of the three spellings gives the same
        /// style value.
        /// </summary>
        public static class WS_EX
        {
            public const int NOACTIVATE = 0x08000000;
            public const int WS_EX_NOACTIVATE = 0x08000000;
        }

        /// <summary>
        /// -20 is the Win32 index that selects the extended window style.
        /// </summary>
        public enum GWL : int
        {
            EXSTYLE = -20
        }

        public enum SW : int
        {
            SW_SHOWNORMAL = 1
        }

        public enum eExtendedStyles : int
        {
            WS_EX_TRANSPARENT = 0x20,
            WS_EX_LAYERED = 0x80000
        }

        public enum eWindowStyles : int
        {
            WS_THICKFRAME = 0x40000,
            WS_BORDER = 0x800000
        }

        /// <summary>
        /// Marked as Flags so the bits can be combined, for example SWP_NOMOVE with SWP_NOSIZE to
        /// change only the z-order.
        /// </summary>
        [Flags]
        public enum eSetWindowPosFlag : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOACTIVATE = 0x0010,
            SWP_SHOWWINDOW = 0x0040,
            SWP_NOSENDCHANGING = 0x0400
        }
        #endregion

        #region user32
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, GWL nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, GWL nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, SW nCmdShow);
        #endregion

        #region gdi32
        // Spelt in capitals: Mono maps "gdi32.dll" to libgdiplus, which has no GetDeviceCaps.
        [DllImport("GDI32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        #endregion
    }
}
