/*
 * Runs play mode. On load it reads the selected profile, opens the base panel set's panels as
 * forms, opens the USB output, and connects keyboard, joystick and gaze input to the panels. On
 * close it undoes this setup, except when nResult is 4, meaning nothing was opened. Panels call
 * the static members to switch or stop sets, register toggle, activation and blinking panels, and
 * write the shared output report. The live instance is kept in playFm, so static entry points do
 * nothing when no play form exists. Pausing swaps the small joystick label for the centered pause
 * menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EyeTracker;
using UsbOutput;

namespace BELDELIX
{
    /// <summary>
    /// プレイ画面。プロファイルのベースパネルセットを表モードのパネルで開き、パネルからの出力を
    /// USB デバイスへ送る。一時停止中はポーズメニューを表示する。
    /// nResult: 1 編集、2 プロフィール選択、3 メインメニュー、4 パネルセットなし。
    /// </summary>
    public partial class PlayForm : Form, IMessageFilter
    {
        #region 静的状態（編集モードのパネルからも参照される）
        /// <summary>
        /// True when play is started from the editor. Load then clears bStopMode and hides the edit
        /// and profile buttons.
        /// </summary>
        public static bool bTestMode = false;
        /// <summary>
        /// True while paused. During a pause, IsInputPanel accepts input only from stop panels.
        /// </summary>
        public static bool bStopMode = false;
        /// <summary>
        /// Gates all panel input in IsInputPanel. It is reset to true on load and after each set
        /// change.
        /// </summary>
        public static bool bPanelTimer = true;
        /// <summary>
        /// One flag per panel set, indexed by set number - 1. StopShortcut raises the current set's
        /// flag around the stop, and ChangePanel clears the old set's flag.
        /// </summary>
        public static bool[] bPlayStop = new bool[3];
        /// <summary>
        /// パネルの Task からも追加・削除されるので、変更のたびに新しいリストに差し替える。
        /// パネル側の foreach は差し替え前のリストを回し続ける。
        /// </summary>
        public static List<PlayPanelForm> TogglePanel = new List<PlayPanelForm>();
        public static List<PlayPanelForm> MovePanel = new List<PlayPanelForm>();
        /// <summary>
        /// The single panel waiting for the activation key or switch. It is replaced through
        /// SetActivationPanel and read by ActivationInput.
        /// </summary>
        public static PlayPanelForm ActivationPanel = null;
        /// <summary>
        /// The single panel that a long enough gaze loss will fire. It is replaced through
        /// SetBlinkingPanel and read by tmTobii_Tick.
        /// </summary>
        public static PlayPanelForm BlinkingPanel = null;

        /// <summary>
        /// Guards only the replacement of TogglePanel. Readers take no lock and see whichever list
        /// is current.
        /// </summary>
        private static readonly object toggleLock = new object();
        // 再生中のプレイ画面
        private static PlayForm playFm = null;
        // 起動キー・スイッチで起動中のパネル
        private static PlayPanelForm ActivationPress = null;
        #endregion

        #region USB出力
        // 出力状態：ボタン 0～22（押下 100、解放 0）、スティック 23/24（X/Y）、25/26（Rx/Ry）
        private const int OutputSize = 27;
        /// <summary>
        /// Stick centre values written by initKeyData: X axes (23, 25) get 63 and Y axes (24, 26)
        /// get 64.
        /// </summary>
        private const byte JoyXNeutral = 63;
        private const byte JoyYNeutral = 64;
        /// <summary>
        /// The whole 27-byte report is sent on every write. Access it only under lock(OutputData).
        /// </summary>
        private static readonly byte[] OutputData = new byte[OutputSize];
        #endregion

        // 認証キー（PanelSettings.InputActivationkey の順、0 はなし）
        private static readonly Keys[] ActivationKeys = new Keys[] {
            Keys.None, Keys.Space, Keys.Enter, Keys.Tab, Keys.Back,
            Keys.Left, Keys.Right, Keys.Up, Keys.Down,
            Keys.NumPad4, Keys.NumPad6, Keys.NumPad8, Keys.NumPad2,
            Keys.ShiftKey, Keys.Insert, Keys.Delete, Keys.Home, Keys.PageUp, Keys.PageDown, Keys.End, Keys.PrintScreen };
        // 停止ショートカットキー（ProfileSettings.KeyStopHome）
        private const Keys StopShortcutKey = Keys.Escape;
        /// <summary>
        /// ID of the stop shortcut message. SetStop and FormClosed pass null text with this ID when
        /// the message is not wanted.
        /// </summary>
        private const int StopShortcutMessageID = 1;
        /// <summary>
        /// Only these two key messages are handled in PreFilterMessage; all others pass straight
        /// through.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;

        /// <summary>
        /// Why the form closed, read by the caller afterwards. FormClosing turns any value outside
        /// 1 to 4 into 3.
        /// </summary>
        public int nResult = 0;

        private string ProfileName = "";
        private ProfileSettings settingProfile = new ProfileSettings();
        /// <summary>
        /// 1-based. ShowPanelset sets it even for an unused set, so it can name a set that has no
        /// panels.
        /// </summary>
        private int CurrentPanelSet = 1;
        private List<PlayPanelForm> ppFm = new List<PlayPanelForm>();
        /// <summary>
        /// Created only when gaze input is enabled in the app settings; otherwise it stays null and
        /// is not closed.
        /// </summary>
        private TrackingForm trackingFm = null;
        // 視線が途切れた時刻と、その間に瞬きを出したか
        private DateTime tobiiLost = DateTime.MinValue;
        /// <summary>
        /// Ensures only one blink output per gaze loss. It is cleared when gaze returns.
        /// </summary>
        private bool bBlink = false;
        /// <summary>
        /// Previous state of the stop key, so auto-repeat while the key is held does not toggle
        /// again.
        /// </summary>
        private bool bStopKeyDown = false;

        public PlayForm()
        {
            InitializeComponent();
        }

        #region フォーム
        private void PlayForm_Load(object sender, EventArgs e)
        {
            // Registered first so that static calls from the panels shown below reach this
            // instance.
            playFm = this;
            // 編集画面からのテストは一時停止から始めない
            if (bTestMode)
            {
                bStopMode = false;
                btnEdit.Visible = false;
                btnSwitchProfile.Visible = false;
            }
            bPanelTimer = true;
            // Fresh flags, so a stop from an earlier play does not carry over.
            bPlayStop = new bool[3];

            // プロファイル読込
            ProfileName = clsBELDELIX.ProfileType.ProfileName;
            // The profile file lives in a subfolder named after the profile.
            clsSettings.LoadFromXmlFile<ProfileSettings>(ref settingProfile, @"\" + ProfileName, ProfileName);

            // Only the base set is opened here. Other sets open later through ChangePanel.
            ShowPanelset(settingProfile.BasePanelSet);
            if (0 == ppFm.Count)
            {
                Program.MessageShow(Properties.Resources.MessageBox_PlayFormError);
                // nResult 4 makes FormClosed skip the panel, device, hook and tracker cleanup,
                // none of which has started yet.
                nResult = 4;
                Close();
                return;
            }

            // USB出力デバイス
            if (!UsbDevice.Open() && !Program.settingApp.chkNotDevice)
            {
                // Shown only when the no-device option is off. Play continues either way.
                Program.MessageShow(Properties.Resources.MessageBox_DeviceError);
            }
            // Sends a report with all buttons released and sticks centred, so the device starts
            // from neutral.
            initKeyData();

            // アイトラッカー
            if (Program.settingApp.chkTobii)
            {
                // Warns only when the running check is enabled and the gaze service is not
                // running. The tracker form and timer start regardless.
                if (Program.settingApp.chkTobiiActive && !GazeTracker.IsRunning())
                {
                    Program.MessageShow(Properties.Resources.MessageBox_TobiiError);
                }
                trackingFm = new TrackingForm();
                trackingFm.Show();
                trackingFm.bTracking = true;
                trackingFm.setTrackingTimer();
                // The timer polls gaze every 16 ms, the interval set in the designer.
                tmTobii.Enabled = true;
            }

            // キーボード（起動キー・停止ショートカット）
            Application.AddMessageFilter(this);
            // ジョイスティック（起動スイッチ）
            if (Program.bJoypad)
            {
                clsHookJoystick.SetJoystickHook(this.Handle);
            }

            if (null == GamePlaying.inst)
            {
                GamePlaying.inst = new GamePlaying();
            }
            // Created once and reused across plays. Start runs on every load, and End on every
            // close except nResult 4.
            GamePlaying.inst.Start();

            // 一時停止からの再開はポーズメニューから
            SetStop(bStopMode, true);
        }

        private void PlayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 1～4 以外で閉じるとプレイが再開されるので、メインメニューに戻す
            if (nResult < 1 || 4 < nResult)
            {
                // Example: a close with nResult 0, such as from the system, becomes 3.
                nResult = 3;
            }
        }

        private void PlayForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmTobii.Enabled = false;
            Application.RemoveMessageFilter(this);
            // With nResult 4, Load returned before opening the device, hooks or tracker, so only
            // the timer and message filter are undone.
            if (4 != nResult)
            {
                if (Program.bJoypad)
                {
                    clsHookJoystick.RemoveJoystickHook();
                }
                if (null != trackingFm)
                {
                    trackingFm.Close();
                }
                ClosePanelset();
                initKeyData();
                UsbDevice.Close();
                GamePlaying.inst.End();
                // Passes null for the stop shortcut message ID, as SetStop does when the message
                // is not wanted.
                Program.MessageShow2(null, StopShortcutMessageID);
            }
            // From here on, the static entry points return early.
            playFm = null;
        }
        #endregion

        #region パネルセット
        private bool IsPanelset(int no)
        {
            string[] sets = { settingProfile.PanelSet1, settingProfile.PanelSet2, settingProfile.PanelSet3 };
            // The range test runs before the array is indexed, so 0 or 4 returns false safely.
            // Example: 2 with an empty PanelSet2 also returns false.
            return 1 <= no && no <= 3 && !string.IsNullOrEmpty(sets[no - 1]);
        }

        // パネルセット表示
        private void ShowPanelset(int no)
        {
            // Set even when the set is unused or its folder is missing, leaving ppFm empty. Load
            // treats an empty ppFm as no panel set.
            CurrentPanelSet = no;
            if (!IsPanelset(no))
            {
                return;
            }
            string panelSetName = "PanelSet" + no.ToString();
            // The single argument already holds the full path under the roaming application data
            // folder, ending in the profile name and PanelSetN.
            string strPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + ProfileName + @"\" + panelSetName);
            if (!Directory.Exists(strPath))
            {
                return;
            }
            // Every file in the folder and its subfolders becomes one panel, named by the file
            // name without its extension.
            foreach (string strFileName in Directory.EnumerateFiles(strPath, "*", SearchOption.AllDirectories))
            {
                PlayPanelForm p = new PlayPanelForm(ProfileName, no, panelSetName, Path.GetFileNameWithoutExtension(strFileName));
                ppFm.Add(p);
                p.Show();
            }
        }

        // パネルセットクローズ
        private void ClosePanelset()
        {
            foreach (PlayPanelForm p in ppFm)
            {
                p.Close();
            }
            ppFm.Clear();
            lock (toggleLock)
            {
                // Replaced under the lock, as in SetTogglePanel, so a panel still iterating keeps
                // the old list.
                TogglePanel = new List<PlayPanelForm>();
            }
            ActivationPanel = null;
            BlinkingPanel = null;
            // The pressed panel is cleared too, so a key release after a switch does not reach a
            // closed panel.
            ActivationPress = null;
        }

        /// <summary>
        /// 0 始まりのパネルセットへ切り替え、切り替え後のパネルセット（1 始まり）を返す。
        /// 使われていないセットや同じセットなら切り替えない（状態の復帰は呼び出し元のパネルが行う）。
        /// </summary>
        public static int ChangePanel(int panelset)
        {
            // Local copy, so playFm being set to null partway through does not affect the rest of
            // this call.
            PlayForm fm = playFm;
            if (null == fm)
            {
                return 0;
            }
            // Example: panelset 1 means set 2. If set 1 is current and PanelSet2 has a name, set
            // 1's panels close, set 2's open, and bPlayStop[0] is cleared.
            int no = panelset + 1;
            if (no != fm.CurrentPanelSet && fm.IsPanelset(no))
            {
                int old = fm.CurrentPanelSet;
                fm.ClosePanelset();
                fm.ShowPanelset(no);
                bPlayStop[old - 1] = false;
                bPanelTimer = true;
            }
            // Returns the set now shown: unchanged when no switch happened, or 0 when there is no
            // play form.
            return fm.CurrentPanelSet;
        }

        /// <summary>
        /// パネルセット（0 始まり）のパネルのキー長押し・ジョイスティック出力を止める
        /// </summary>
        public static void StopPanelset(int panelset)
        {
            PlayForm fm = playFm;
            if (null == fm)
            {
                return;
            }
            // ppFm holds only the current set's panels, so any other set number matches nothing.
            foreach (PlayPanelForm p in fm.ppFm)
            {
                if (panelset == p.PanelSetNo - 1)
                {
                    p.OneStop();
                }
            }
        }

        /// <summary>
        /// 停止パネルから。home が 1（PC停止状態にする）なら一時停止とポーズメニューを切り替える。
        /// 0 ならパネルが出力を止めただけで終わる。
        /// </summary>
        public static void StopPanel(int home, bool fromPanel)
        {
            PlayForm fm = playFm;
            if (null == fm || 1 != home)
            {
                return;
            }
            // Each call toggles the pause. Pausing shows the menu when fromPanel is true,
            // otherwise the shortcut message; the next call resumes.
            fm.SetStop(!bStopMode, fromPanel);
        }

        // 一時停止の切り替え。ポーズメニューか、停止ショートカットのメッセージを出す
        private void SetStop(bool bStop, bool bMenu)
        {
            bStopMode = bStop;
            // A pause without the menu sets bStopHomeKey, which lets the shortcut key resume. A
            // pause with the menu can be ended only from the menu.
            Program.bStopHomeKey = bStop && !bMenu;
            Program.MessageShow2(Program.bStopHomeKey ? Properties.Resources.MessageBox_StopShortcut : null, StopShortcutMessageID);
            // The menu appears only for a pause that asks for it. Resuming, or pausing by
            // shortcut, shows the small label instead.
            ShowPauseMenu(bStop && bMenu);
        }

        // 停止ショートカット：停止パネルと同じく全出力を解除して止める。もう一度押すと再開
        private void StopShortcut()
        {
            if (false == bStopMode)
            {
                // Steps in order: raise the set's stop flag, release toggled panels, stop long
                // presses, send a neutral report, clear the flag, then pause.
                bPlayStop[CurrentPanelSet - 1] = true;
                // Iterates the list as it was. SetTogglePanel replaces TogglePanel instead of
                // changing the list being iterated.
                foreach (PlayPanelForm p in TogglePanel)
                {
                    SetTogglePanel(false, p);
                }
                StopPanelset(CurrentPanelSet - 1);
                initKeyData();
                bPlayStop[CurrentPanelSet - 1] = false;
                SetStop(true, false);
            }
            else if (Program.bStopHomeKey)
            {
                SetStop(false, false);
            }
        }
        #endregion

        #region 状態パネル
        public static void SetTogglePanel(bool on, PlayPanelForm p)
        {
            lock (toggleLock)
            {
                // Copy-on-write. Removing before adding keeps a panel listed at most once, and
                // turning it on moves it to the end.
                List<PlayPanelForm> list = new List<PlayPanelForm>(TogglePanel);
                list.Remove(p);
                if (on)
                {
                    list.Add(p);
                }
                TogglePanel = list;
            }
            if (!on)
            {
                // Runs outside the lock, so the panel's clear does not hold toggleLock.
                p.ToggleClear();
            }
        }

        /// <summary>
        /// 起動待ちのパネルは一つだけ。外す時は前のパネルの起動表示を消す
        /// </summary>
        public static void SetActivationPanel(bool on, PlayPanelForm p)
        {
            PlayPanelForm old = ActivationPanel;
            ActivationPanel = on ? p : null;
            // Registering the same panel again does not clear its display. Example: registering A
            // then B clears A, and turning A off clears A.
            if (null != old && old != ActivationPanel)
            {
                old.ActivationClear();
            }
        }

        /// <summary>
        /// 点滅待ちのパネルは一つだけ。外す時は前のパネルの点滅を終わらせる
        /// </summary>
        public static void SetBlinkingPanel(bool on, PlayPanelForm p)
        {
            PlayPanelForm old = BlinkingPanel;
            BlinkingPanel = on ? p : null;
            if (null != old && old != BlinkingPanel)
            {
                old.BlinkingClear();
            }
        }

        // パネルが入力を受け付けるか（パネル監視中で、停止中は停止パネルのみ）
        private static bool IsInputPanel(PlayPanelForm p)
        {
            // Examples: paused with a stop panel gives true; paused with any other panel gives
            // false; bPanelTimer false always gives false.
            return bPanelTimer && (!bStopMode || (int)clsBELDELIX.OUTPUTTYPE.Stop == p.settingPanel.OutputType);
        }
        #endregion

        #region 出力
        /// <summary>
        /// 出力状態の二か所を書き換えて全体を一つのレポートで送る。キーが負なら書かない
        /// </summary>
        public static void writeData(int key1, byte value1, int key2, byte value2)
        {
            // The lock makes the two writes and the send one step when several panels write at
            // once.
            lock (OutputData)
            {
                // A negative key skips that slot. For example, writeData(5, 100, -1, 0) only
                // presses button 5.
                if (0 <= key1)
                {
                    OutputData[key1] = value1;
                }
                if (0 <= key2)
                {
                    OutputData[key2] = value2;
                }
                UsbDevice.Write(OutputData);
            }
        }

        /// <summary>
        /// 全ボタンを離し、スティックを中央に戻して送る
        /// </summary>
        public static void initKeyData()
        {
            lock (OutputData)
            {
                Array.Clear(OutputData, 0, OutputSize);
                // The chained assignment centres both X axes with one value and both Y axes with
                // the other.
                OutputData[23] = OutputData[25] = JoyXNeutral;
                OutputData[24] = OutputData[26] = JoyYNeutral;
                UsbDevice.Write(OutputData);
            }
        }

        // ジョイスティック加速度表示
        public static void JoystickSpeedEdit(int speed, int accel, int level, int x, int y)
        {
            // Shows the level as a percentage, followed by the stick position.
            ShowJoystick(string.Format("{0}% ({1}, {2})", level, x, y));
        }

        // ジョイスティック位置表示
        public static void JoystickPointEdit(Point pt, Point pt2, int a, double b, double c, double d)
        {
            // Shows the second point and the integer value.
            ShowJoystick(string.Format("({0}, {1}) {2}", pt2.X, pt2.Y, a));
        }

        private static void ShowJoystick(string text)
        {
            PlayForm fm = playFm;
            if (null != fm && fm.IsHandleCreated)
            {
                // The handle check comes first because BeginInvoke needs a created handle. The
                // label update is posted to the form's thread without waiting.
                fm.BeginInvoke((Action)(() => fm.lblJoystick.Text = text));
            }
        }
        #endregion

        #region 入力（視線・起動キー・ジョイスティック）
        /// <summary>
        /// 視線を Program.TobiiPoint に入れる。目を閉じている間は最後の位置のまま。
        /// 途切れが瞬き時間に達したら点滅待ちのパネルを出力する。
        /// </summary>
        private void tmTobii_Tick(object sender, EventArgs e)
        {
            int x, y;
            // GetGaze returns false on a tick with no gaze point; Program.TobiiPoint then keeps
            // the last position.
            if (GazeTracker.GetGaze(out x, out y))
            {
                Program.TobiiPoint = new Point(x, y);
                tobiiLost = DateTime.MinValue;
                bBlink = false;
            }
            else if (DateTime.MinValue == tobiiLost)
            {
                // The first missed tick records when the gaze loss began.
                tobiiLost = DateTime.Now;
            }
            else if (false == bBlink && tobiiLost.AddSeconds(settingProfile.BlinkingTime) <= DateTime.Now)
            {
                // Example: with BlinkingTime 0.5 and gaze lost at 10.0 s, the first tick at or
                // after 10.5 s fires once.
                bBlink = true;
                PlayPanelForm p = BlinkingPanel;
                if (null != p && IsInputPanel(p))
                {
                    // 出力後のパネルは次に見られるまで点滅待ちにならない
                    if (false == p.settingPanel.InputBlinkingLockKeep)
                    {
                        // When the lock-keep option is off, the panel is unregistered before its
                        // output, so it fires only once.
                        BlinkingPanel = null;
                    }
                    p.SetOutput(false);
                    PlayInputSound();
                }
            }
        }

        // 瞬き・認証時の音
        private void PlayInputSound()
        {
            if (settingProfile.BlinkingSound)
            {
                // Volume 0 picks click1 and 2 picks click3. Any other value, including 1, picks
                // click2.
                switch (settingProfile.BlinkingSoundVolume)
                {
                    case 0:
                        Program.PlaySound(Properties.Resources.click1);
                        break;
                    case 2:
                        Program.PlaySound(Properties.Resources.click3);
                        break;
                    default:
                        Program.PlaySound(Properties.Resources.click2);
                        break;
                }
            }
        }

        /// <summary>
        /// 起動キー・スイッチの押下で起動待ちのパネルを起動し、離すと解除する
        /// </summary>
        private static void ActivationInput(bool bDown)
        {
            PlayForm fm = playFm;
            if (bDown)
            {
                PlayPanelForm p = ActivationPanel;
                // A press is ignored when there is no play form, no waiting panel, another press
                // still held, or a panel that is not accepting input.
                if (null == fm || null == p || null != ActivationPress || !IsInputPanel(p))
                {
                    return;
                }
                // 出力後のパネルは次に見られるまで起動待ちにならない
                if (false == p.settingPanel.InputActivationLockKeep)
                {
                    ActivationPanel = null;
                }
                // Remembered so the release reaches the same panel even after ActivationPanel is
                // cleared.
                ActivationPress = p;
                p.bActivationStatus = true;
                p.SetOutput(false);
                fm.PlayInputSound();
            }
            else if (null != ActivationPress)
            {
                PlayPanelForm p = ActivationPress;
                ActivationPress = null;
                p.bActivationStatus = false;
                // The release also calls SetOutput, now with the activation status off.
                p.SetOutput(false);
            }
        }

        // アプリのウィンドウに届いたキー
        public bool PreFilterMessage(ref Message m)
        {
            if (WM_KEYDOWN != m.Msg && WM_KEYUP != m.Msg)
            {
                return false;
            }
            bool bDown = WM_KEYDOWN == m.Msg;
            // The mask removes modifier bits from WParam and keeps only the key code.
            Keys key = (Keys)(int)m.WParam & Keys.KeyCode;

            if (StopShortcutKey == key && settingProfile.KeyStopHome)
            {
                // 押しっぱなしの繰り返しでは切り替えない
                if (bDown && !bStopKeyDown)
                {
                    StopShortcut();
                }
                bStopKeyDown = bDown;
            }
            else if (Program.settingApp.chkKeybord)
            {
                // A press is matched against the waiting panel's key and a release against the
                // pressed panel's key, so the release still matches after ActivationPanel is
                // cleared.
                PlayPanelForm p = bDown ? ActivationPanel : ActivationPress;
                int k = (null == p) ? 0 : p.settingPanel.InputActivationkey;
                // k = 0 means no key, and indexes beyond the table are ignored. For example, k = 1
                // matches Space.
                if (0 < k && k < ActivationKeys.Length && ActivationKeys[k] == key)
                {
                    ActivationInput(bDown);
                }
            }
            // Always returns false, so every message still reaches its window.
            return false;
        }

        /// <summary>
        /// ジョイスティックのボタンを起動スイッチとして使う
        /// </summary>
        public static void JoystickEvent(int msg, int buttons, int x, int y)
        {
            // A button down or up from joystick 1 acts as the activation switch.
            if (clsHookJoystick.MyMessageFilter.MM_JOY1BUTTONDOWN == msg)
            {
                ActivationInput(true);
            }
            else if (clsHookJoystick.MyMessageFilter.MM_JOY1BUTTONUP == msg)
            {
                ActivationInput(false);
            }
        }
        #endregion

        #region ポーズメニュー
        // 一時停止中はポーズメニューを画面中央に、プレイ中は小さな表示だけにする
        private void ShowPauseMenu(bool bShow)
        {
            pnlPauseMenu.Visible = bShow;
            lblJoystick.Visible = !bShow;
            if (bShow)
            {
                ClientSize = pnlPauseMenu.Size;
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // Example: a 1920x1040 working area at the origin with a 400x300 form gives (760,
                // 370).
                Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
                TopMost = true;
                // Activating the form brings it to the front so its buttons can be clicked at
                // once.
                Activate();
            }
            else
            {
                ClientSize = lblJoystick.Size;
                // ミニプレイフォームを使わない場合は画面の外に置く
                Rectangle all = SystemInformation.VirtualScreen;
                // With the mini form turned off, the form goes just past the bottom-right of the
                // whole virtual screen. Otherwise it sits at the top-left of the primary working
                // area.
                Location = Program.settingApp.chkNotMiniPlayForm ? new Point(all.Right, all.Bottom) : Screen.PrimaryScreen.WorkingArea.Location;
                TopMost = false;
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Resumes play without a pause menu or shortcut message.
            SetStop(false, false);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Set before Close, so FormClosing keeps the value and the caller can read it.
            nResult = 1;
            Close();
        }

        private void btnSwitchProfile_Click(object sender, EventArgs e)
        {
            nResult = 2;
            Close();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            nResult = 3;
            Close();
        }

        // ボタン画像 icon_pause_menu_(Tag)_(normal|mouseover|click)
        private void SetButtonImage(object sender, string state)
        {
            BELDELIXButton c = (BELDELIXButton)sender;
            // Example: Tag "edit" with state "click" loads icon_pause_menu_edit_click.
            c.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject("icon_pause_menu_" + c.Tag + "_" + state);
        }

        private void btnMouseDown(object sender, MouseEventArgs e)
        {
            SetButtonImage(sender, "click");
        }

        private void btnMouseUp(object sender, MouseEventArgs e)
        {
            // A release outside the button shows the normal image; a release inside shows the
            // mouseover image.
            SetButtonImage(sender, ((Control)sender).ClientRectangle.Contains(e.Location) ? "mouseover" : "normal");
        }

        private void btnMouseEnter(object sender, EventArgs e)
        {
            SetButtonImage(sender, "mouseover");
        }

        private void btnMouseLeave(object sender, EventArgs e)
        {
            SetButtonImage(sender, "normal");
        }
        #endregion
    }
}
