/*
 * Starts the application as a single instance guarded by a named mutex, sets the culture and the
 * `bEnglish` and `bJoypad` flags, and measures the screens. It then launches an update check in
 * the background and runs `MainForm` until the application exits. The static fields are shared
 * state that other code reads, including settings, screen size, scaling and message flags. The
 * helpers show timed or modal messages, restart the process, compute display scaling and play one
 * sound at a time. `Restart` releases the mutex and sets it to null, so `Main`'s finally block
 * does not release it a second time.
 */
using System;
using System.Windows.Forms;

using System.Threading;              // Thread
using System.Threading.Tasks;        // Task
using System.Diagnostics;            // Minimized
using System.Drawing;                // DrawingColor
using System.IO;                     // File
using System.Resources;              // load bitmap
using System.Reflection;             // load assembly
using System.Media;                  // sound
using System.Runtime.InteropServices;    // DLL import
using System.Runtime.CompilerServices;


namespace BELDELIX
{
    static class Program
    {
        /// <summary>
        /// Win32 `GetDeviceCaps` indexes, passed as its second argument by `GetScalingFactor`.
        /// </summary>
        public enum DeviceCap : int
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117
        }

        /// <summary>
        /// `messageID` and `messageForm2` together form one slot for the modeless message used by
        /// `MessageShow2`. `messageID` records which caller opened it, so only that caller can
        /// close it.
        /// </summary>
        private static int messageID = 0;
        private static MessageForm messageForm2 = null;

        public static bool bEnglish = false;
        public static bool bMsgTimer = false;
        public static bool bStopHomeKey = false;

        public static bool bUpdate = false;
        public static bool bJoypad = false;

        public const int pnlMAX = 30;
        public const double Opacity = 0.7;

        public const int TemplateBaseWidth = 1920;
        public const int TemplateBaseHeight = 1080;

        public static Mutex mutex = null;

        public static Point TobiiPoint = new Point();    // タッチ・ジェスチャーポイント

        public static AppSettings settingApp = new AppSettings();

        /// <summary>
        /// Filled by `GetScreenBound`. X, Y, H and W hold the primary screen's bounds, not DPI
        /// values, and `DpiAll` is the sum of height plus width over every screen.
        /// </summary>
        public static int DpiX = 0;
        public static int DpiY = 0;
        public static int DpiH = 0;
        public static int DpiW = 0;
        public static int DpiAll = 0;

        /// <summary>
        /// 拡大率
        /// </summary>
        public static SizeF ScalingSize = new SizeF(0, 0);
        public static double Scaling = 1;

        public static string ProfileAppVersion = null;

        [STAThread]
        static void Main()
        {
            // The mutex name and the process name are the same. A second instance restores every
            // window whose title holds "Flex Controller" or "BELDELIX", then exits without showing its
            // own UI.
            string appName = "beldelix";
            bool createdNew;
            // 二重起動をMutexを使って防止する
            mutex = new Mutex(true, appName, out createdNew);
            // `initiallyOwned` only grants ownership when the mutex is newly created, so a second
            // instance never owns it and only closes its handle before returning.
            if (!createdNew)
            {
                //すでに起動していると判断して終了
                foreach (Process p in Process.GetProcessesByName(appName))
                {
                    if (0 <= p.MainWindowTitle.IndexOf("Flex Controller") ||
                        0 <= p.MainWindowTitle.IndexOf("BELDELIX"))
                    {
                        //最小化しているときもあるので元に戻す
                        WinAPI.ShowWindow(p.MainWindowHandle, WinAPI.SW.SW_SHOWNORMAL);
                    }
                }
                mutex.Close();
                return;
            }

            try
            {
                // システムをEnglishに変更
                if (!Thread.CurrentThread.CurrentUICulture.Name.StartsWith("ja-JP"))
                {
                    if (!Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en-US"))
                    {
                        System.Globalization.CultureInfo culture;
                        culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                        System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                    }
                    bEnglish = true;
                }

                // Element 0 is the executable path. The match is exact and case-sensitive, so
                // `/joypad` does not set the flag.
                string[] commandLine = Environment.GetCommandLineArgs();
                foreach (string s in commandLine)
                {
                    if (s.Equals("/Joypad"))
                    {
                        bJoypad = true;
                        break;
                    }
                }

                // 解像度を取得する
                GetScreenBound(ref DpiX, ref DpiY, ref DpiH, ref DpiW, ref DpiAll);

                // `Shell` is called with `Wait` false and runs on the thread pool, so the main
                // form opens without waiting for the updater process.
                Task.Run(() =>
                {
                    // アップデートの確認中バックグラウンドで動作
                    Microsoft.VisualBasic.Interaction.Shell(Application.StartupPath + @"\ttUpdate.exe /app:" + Application.ProductName + ".exe /v" + Application.ProductVersion + " /check2", Microsoft.VisualBasic.AppWinStyle.NormalNoFocus, false, -1);
                });

                // Both calls must come before any window is created, that is, before the
                // `MainForm` constructor runs.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            finally
            {
                // The null checks matter because `Restart` sets `mutex` to null after releasing
                // it.
                mutex?.ReleaseMutex();
                mutex?.Close();
            }
        }
        /// <summary>
        /// OK and YesNo show a modal form and return `DlgResult` once it closes. AbortRetryIgnore
        /// shows a buttonless modeless form that `tmMessage` closes after `closeTime` ms, and it
        /// returns at once. Any other button value never shows the form.
        /// </summary>
        public static DialogResult MessageShow(string msg, MessageBoxButtons btn = MessageBoxButtons.OK, string btn1Text = null, string btn2Text = null, int _width = 280, int _height = 80, int closeTime = 1500)
        {
            // メッセージ画面を作成する
            MessageForm msgFm = new MessageForm();

            messageBox msgPanel = new messageBox();
            msgFm.LoadForm(msgPanel);
            msgPanel.lblMsg_Text = msg;

            if (btn == MessageBoxButtons.OK)
            {
                msgPanel.btnOK_Visible = true;
                msgPanel.btnYes_Visible = false;
                msgPanel.btnNo_Visible = false;
                if (null != btn1Text)
                {
                    msgPanel.btnOK_Text = btn1Text;
                }
                msgFm.ShowDialog();
                msgFm.Dispose();
            }
            else if (MessageBoxButtons.YesNo == btn)
            {
                msgPanel.btnOK_Visible = false;
                msgPanel.btnYes_Visible = true;
                msgPanel.btnNo_Visible = true;
                if (null != btn1Text)
                {
                    msgPanel.btnYes_Text = btn1Text;
                }
                if (null != btn2Text)
                {
                    msgPanel.btnNo_Text = btn2Text;
                }
                msgFm.ShowDialog();
                msgFm.Dispose();
            }
            else if (MessageBoxButtons.AbortRetryIgnore == btn)
            {
                msgPanel.btnOK_Visible = false;
                msgPanel.btnYes_Visible = false;
                msgPanel.btnNo_Visible = false;
                // The form is modeless, so it is not disposed here the way the modal branches
                // dispose theirs.
                msgFm.Show();
                // Timerイベントの設定
                msgPanel.tmMessage.Interval = closeTime;
                msgPanel.tmMessage.Enabled = true;

                bMsgTimer = true;
            }
            return (msgPanel.DlgResult);
        }
        /// <summary>
        /// A non-empty message opens the form only when none is showing, and a later message is
        /// ignored until then. A null or empty message closes the form only if `msgID` matches the
        /// opener's ID. For example, after opening with ID 3, ("", 5) does nothing and ("", 3)
        /// closes it.
        /// </summary>
        public static void MessageShow2(string msg, int msgID, int _width = 400, int _height = 160)
        {
            if (null != msg && 1 <= msg.Length)
            {
                if (null == messageForm2)
                {
                    messageID = msgID;

                    messageBox msgPanel = new messageBox();
                    msgPanel.lblMsg_Text = msg;
                    msgPanel.btnOK_Visible = false;
                    msgPanel.btnYes_Visible = false;
                    msgPanel.btnNo_Visible = false;

                    messageForm2 = new MessageForm();
                    messageForm2.LoadForm(msgPanel);
                    messageForm2.Show();
                }
            }
            else
            {
                if (null != messageForm2)
                {
                    if (messageID == msgID)
                    {
                        messageForm2.Close();
                        messageForm2.Dispose();
                        messageForm2 = null;
                    }
                }
            }
        }

        /// <summary>
        /// The mutex is released and closed first so the process launched by `Application.Restart`
        /// does not take the second-instance path. `ReleaseMutex` must run on the thread that owns
        /// the mutex, which is the one that ran `Main`.
        /// </summary>
        public static void Restart()
        {
            mutex.ReleaseMutex();
            mutex.Close();
            // Main の finally で二重に解放しない
            mutex = null;

            Application.Restart();
        }

        /// <summary>
        /// Returns the physical-to-logical vertical resolution ratio. For example, 2160 physical
        /// over 1440 logical gives 1.5.
        /// </summary>
        public static float GetScalingFactor()
        {
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
            IntPtr hdc = g.GetHdc();
            int LogicalScreenHeight = WinAPI.GetDeviceCaps(hdc, (int)DeviceCap.VERTRES);
            int PhysicalScreenHeight = WinAPI.GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPVERTRES);
            // The HDC is released before the `Graphics` object is disposed.
            g.ReleaseHdc(hdc);
            g.Dispose();

            return (float)PhysicalScreenHeight / (float)LogicalScreenHeight;
        }

        public static void GetScreenBound(ref int x, ref int y, ref int h, ref int w, ref int all)
        {
            // All outputs are reset first. If no screen reports `Primary`, X, Y, H and W stay 0.
            x = y = h = w = all = 0;
            foreach (Screen s in Screen.AllScreens)
            {
                if (true == s.Primary)
                {
                    x = s.Bounds.X;
                    y = s.Bounds.Y;
                    h = s.Bounds.Height;
                    w = s.Bounds.Width;
                }
                // Every screen is added here, including the primary one. Two 1920x1080 screens
                // give 2 × (1080 + 1920) = 6000.
                all += (s.Bounds.Height + s.Bounds.Width);
            }
        }

        static SoundPlayer splayer = null;

        /// <summary>
        /// Only one sound plays at a time, because an earlier player is stopped and disposed first.
        /// `SoundPlayer.Play` plays asynchronously, so this call returns immediately.
        /// </summary>
        public static void PlaySound(Stream strm)
        {
            if (splayer != null)
            {
                StopSound();
            }

            splayer = new SoundPlayer(strm);
            splayer.Play();
        }

        private static void StopSound()
        {
            if (splayer != null)
            {
                splayer.Stop();
                splayer.Dispose();
                splayer = null;
            }
        }
    }
}
