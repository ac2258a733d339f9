using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// ジョイスティックのグローバルフック（ジョイスティックメッセージの受け取りフック）

namespace BELDELIX
{
        // DLL関数で使用するサブルーチン値
        internal class clsHookJoystick
        {
            #region 定数定義
            /// <summary>
            /// Only the first joystick is captured and filtered; the JOY2 messages are defined but
            /// never handled.
            /// </summary>
            private const int JOYSTICKID1 = 0;
            // Error return values.
            private const int MMSYSERR_BADDEVICEID = 2;
            /// <summary>
            /// winmm error codes, kept for reference; none of the calls here check return values.
            /// </summary>
            private const int MMSYSERR_NODRIVER = 6;
            private const int MMSYSERR_INVALPARAM = 11;
            private const int JOYERR_PARMS = 165;
            private const int JOYERR_NOCANDO = 166;
            private const int JOYERR_UNPLUGGED = 167;
            // dwFlags
            private const int JOY_RETURNX = 0x00000001;
            /// <summary>
            /// joyGetPosEx dwFlags bits; JOY_RETURNALL ORs the eight axis, POV and button bits
            /// together.
            /// </summary>
            private const int JOY_RETURNY = 0x00000002;
            private const int JOY_RETURNZ = 0x00000004;
            private const int JOY_RETURNR = 0x00000008;
            private const int JOY_RETURNU = 0x00000010; // axis 5
            private const int JOY_RETURNV = 0x00000020; // axis 6
            private const int JOY_RETURNPOV = 0x00000040;
            private const int JOY_RETURNBUTTONS = 0x00000080;
            /// <summary>
            /// 0x01|0x02|0x04|0x08|0x10|0x20|0x40|0x80 = 0xFF.
            /// </summary>
            private const int JOY_RETURNALL = (JOY_RETURNX | JOY_RETURNY | JOY_RETURNZ | JOY_RETURNR | JOY_RETURNU | JOY_RETURNV | JOY_RETURNPOV | JOY_RETURNBUTTONS);
            /// <summary>
            /// Flags that change how values are reported, rather than which values are returned.
            /// </summary>
            private const int JOY_RETURNRAWDATA = 0x00000100;
            private const int JOY_RETURNPOVCTS = 0x00000200;
            private const int JOY_RETURNCENTERED = 0x00000400;

            // Message passing from joyGetPosEx to MyMessageFilter
            private static MyMessageFilter messageFilter;  // ここで参照

            #endregion

            #region ウィンドウメッセージフィルター
            // ウィンドウメッセージフィルター
            public class MyMessageFilter : IMessageFilter
            {
                // Ref :: ジョイスティックメッセージ
                public const Int32 MM_JOY1MOVE = 928;
                /// <summary>
                /// Win32 MM_JOY* message codes, posted to the window passed to joySetCapture.
                /// </summary>
                public const Int32 MM_JOY2MOVE = 929;
                public const Int32 MM_JOY1ZMOVE = 930;
                public const Int32 MM_JOY2ZMOVE = 931;
                public const Int32 MM_JOY1BUTTONDOWN = 949;
                public const Int32 MM_JOY2BUTTONDOWN = 950;
                public const Int32 MM_JOY1BUTTONUP = 951;
                public const Int32 MM_JOY2BUTTONUP = 952;

                /// <summary>
                /// Runs on the UI thread for every message in the application, so it has to stay
                /// cheap for messages that are not from the joystick.
                /// </summary>
                public Boolean PreFilterMessage(ref Message m)
                {
                    // The message pump
                    if ((m.Msg == MM_JOY1BUTTONDOWN || m.Msg == MM_JOY1BUTTONUP || m.Msg == MM_JOY1MOVE || m.Msg == MM_JOY1ZMOVE))    // JOYSTICKID1
                    {
                        // The cast from WParam to int can overflow on 64-bit; such a message is
                        // only logged and skipped.
                        try
                        {
                        // For button messages, wParam carries the button flags.
                        int dwButtons = (int)m.WParam;
                        // lParam packs x in the low word and y in the high word; the mask keeps
                        // each as an unsigned value from 0 to 65535.
                        Int64 l = m.LParam.ToInt64();
                        int x = (int)(l & 0x0000FFFF);  // LPARAM の下位16ビットを取得
                        int y = (int)((l >> 16) & 0x0000FFFF);  // LPARAM の上位から16ビットを取得
                        PlayForm.JoystickEvent(m.Msg, dwButtons, x, y);
                        }
                        catch (OverflowException e)
                        {
                            System.Console.WriteLine(e);
                        }
                        // A joystick-1 message is reported as handled and is never dispatched to a
                        // window, even if it failed above.
                        return true;
                    }
                    // Every other message continues through normal dispatch.
                    return false;
                }
            }
            #endregion

            #region DLL関数
            /// <summary>
            /// Legacy multimedia joystick API from winmm.dll.
            /// </summary>
            [DllImport("winmm.dll")]
            public static extern int joyGetNumDevs();
            [DllImport("winmm.dll")]
            public static extern int joyGetPosEx(int uJoyID, ref JOYINFOEX pji);
            [DllImport("winmm.dll")]
            public static extern int joySetCapture(IntPtr hwnd, int uJoyID, int uPeriod, int fChanged);
            [DllImport("winmm.dll")]
            public static extern int joyReleaseCapture(int uJoyID);
            #endregion

            #region ジョイスティックフック処理
            /// <summary>
            /// The filter must be added before capture starts, so the first MM_JOY1 messages are
            /// not dispatched unfiltered.
            /// </summary>
            public static void SetJoystickHook(IntPtr hwnd)
            {
                // RemoveJoystickHook removes the filter again.
                messageFilter = new MyMessageFilter();
                Application.AddMessageFilter(messageFilter);

                // Polls every 50 ms, and with fChanged set to 1 sends messages only when the state
                // changes; messages go to hwnd.
                joySetCapture(hwnd, JOYSTICKID1, 50, 1);  // fChanged に 1 を指定することで、定期的なメッセージ送信が可能となる（2013.5.3 時点で Mono動作は未検証）
            }
            /// <summary>
            /// The capture is released and the message filter removed, so a later hook adds the
            /// only filter.
            /// </summary>
            public static void RemoveJoystickHook()
            {
                joyReleaseCapture(JOYSTICKID1);
                Application.RemoveMessageFilter(messageFilter);
            }
            #endregion
            #region 内部構造

            /// <summary>
            /// Sequential layout must match the native JOYINFOEX: 13 ints, 52 bytes, and dwSize
            /// must be set to that before joyGetPosEx is called.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
            public struct JOYINFOEX
            {
                public int dwSize;			// Size, in bytes, of this structure.
                public int dwFlags;			// Flags indicating valid members of this structure and how to return information about the joystick.
                public int dwXpos;			// x coordinate of the joystick.
                public int dwYpos;			// y coordinate of the joystick.
                public int dwZpos;			// z coordinate of the joystick.
                public int dwRpos;			// Rudder position (also known as rpos, rudder, 4th axis, or r position).
                public int dwUpos;			// Fifth axis position (or u position).
                public int dwVpos;			// Sixth axis position (or v position).
                public int dwButtons;		// State of the 32 joystick buttons. If a joystick has more than 32 buttons, use dwButtonNumber.
                public int dwButtonNumber;	// Current button number (from 0 to 31) that is pressed.
                public int dwPOV;			// Point of view position (hat).
                public int dwReserved1;		// Reserved for operating system use.
                public int dwReserved2;		// Reserved for operating system use.
            }

            #endregion
        }
}
