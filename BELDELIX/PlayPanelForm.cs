using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace BELDELIX
{
    public partial class PlayPanelForm : Form
    {
        //表パネル
        private bool bPlayMode = false;
        /// <summary>
        /// True only while the settings dialog opened by lblName_DoubleClick is showing; the
        /// graphics timer then draws a red frame and, for a round pad, fills with the live
        /// BackColor and outlines the dead zone in the PStyle output colour instead of the saved
        /// ones.
        /// </summary>
        private bool bEditMode = false;

        /// <summary>
        /// Set by tmTobii while the gaze point is inside the panel and cleared when it leaves; the
        /// key and joystick output methods read it, with bMousePanel and bBlinkingPanel, to choose
        /// between pressing and releasing, so it must be updated before SetOutput runs.
        /// </summary>
        private bool bTobiiPanel = false;
        /// <summary>
        /// Becomes true once CheckInput has accepted a gaze entry. While it is true, tmTobii skips
        /// the entry test, so one visit produces one press, and the leave test then produces one
        /// release.
        /// </summary>
        private bool bTobiiStatus = false;
        /// <summary>
        /// Mouse counterpart of bTobiiPanel, kept by the cursor branch of tmTobii; CheckInput also
        /// refuses to latch a blinking panel while it is set.
        /// </summary>
        private bool bMousePanel = false;
        /// <summary>
        /// Mouse counterpart of bTobiiStatus: true from an accepted cursor entry until the cursor
        /// leaves the client area.
        /// </summary>
        private bool bMouseStatus = false;
        /// <summary>
        /// True after a Long dwell has completed. Later CheckInput(true) calls then return true at
        /// once without timing again, and the graphics timer fills the whole pad, until
        /// CheckInput(false) clears it when the pointer leaves.
        /// </summary>
        private bool bWatching = false;
        /// <summary>
        /// Marks a press-release cycle running in a Task.Run body. The joystick press-release and
        /// the activation key press-release refuse to start a second cycle while it is set, and on
        /// leaving the panel the background is not restored while it is set; Load and OneStop reset
        /// it.
        /// </summary>
        private bool bPressRelease = false;

        /// <summary>
        /// Whether the toggle output is currently on. CheckInput on other panels reads it through
        /// PlayForm.TogglePanel to release auto-release toggles, and ToggleClear clears it.
        /// </summary>
        private bool bToggle = false;
        /// <summary>
        /// Arms the next toggle flip. Each flip clears it, and it is set again when the pointer
        /// leaves the panel or after a blinking latch is handled, so staying on the panel cannot
        /// flip the toggle twice.
        /// </summary>
        private bool bToggleSwitch = true;

        // 長注視
        private DateTime tobiiWatching = DateTime.MinValue;
        /// <summary>
        /// Dwell times, with MinValue meaning unset; see the Long case in CheckInput.
        /// </summary>
        private DateTime tobiiWatchingGole = DateTime.MinValue;

        //Joystick
        public delegate void DelegateJoyAccelerationTimer();
        /// <summary>
        /// True while this panel has written a non-neutral value for a round pad. It lets the
        /// graphics timer write the neutral pair only once, on the tick the pointer enters the dead
        /// zone or leaves the panel, rather than on every tick.
        /// </summary>
        private bool bJoyMove = false;
        /// <summary>
        /// Set once the mouse has moved at least 10 pixels with the button down, and cleared on
        /// MouseUp; lblName_Click reads it to tell a drag from a plain click.
        /// </summary>
        private bool isDraggable = false;
        private bool isMouseDown = false;
        /// <summary>
        /// Press position in lblName coordinates. While this form follows the cursor, the cursor
        /// comes back near this point after each move, so e.X - DraggPT.X is the step since the
        /// last move.
        /// </summary>
        private Point DraggPT;
        /// <summary>
        /// Keeps tmJoyAcceleration alive: the press paths set it before starting the timer, the
        /// release paths clear it, and the tick stops the timer once it reads false.
        /// </summary>
        private bool bAcceleration = false;
        /// <summary>
        /// Current deflection as a percentage of the distance from neutral to the edge. For example
        /// 50 with direction UP gives 64 + 32 + 0.5 = 96.5, written as 96; the tick raises it step
        /// by step up to OutputJoystickSpeed and never above 100.
        /// </summary>
        private int iAcceleration = 0;
        /// <summary>
        /// Tick intervals in milliseconds between ramp steps, picked by
        /// settingPanel.OutputJoystickSpeedUp; only indices 0 to 2 exist, so any other value throws
        /// in the tick when the ramp continues.
        /// </summary>
        private readonly int[] JoySpeedUp = new int[] {100,250,500};
        /// <summary>
        /// False after any resize or drag move; SavePanel sets it to true again only when the XML
        /// write returns 0.
        /// </summary>
        public bool bSave = true;

        // 起動したら点滅
        private bool bActivationPanel = false;
        /// <summary>
        /// Latched when a Blinking input panel is entered; the panel then counts as pointed at for
        /// output even after the pointer leaves, until the output code or BlinkingClear clears it.
        /// The graphics timer frames the panel while it is set.
        /// </summary>
        private bool bBlinkingPanel = false;

        // キー長押し
        public delegate void DelegateKeyRepeat();
        /// <summary>
        /// Requests key repetition. The repeat tick keeps running while it is true and, once it is
        /// false, stops right after a release phase.
        /// </summary>
        private bool bKeyRepeat = false;
        /// <summary>
        /// Phase of the repetition: each 33 ms tick either writes 100 and sets it or writes 0 and
        /// clears it, so one press-release pair spans two ticks, about 66 ms.
        /// </summary>
        private bool bKeyRepeatDown = false;
        /// <summary>
        /// Key codes captured when repetition starts; the repeat tick sends these rather than
        /// rereading settingPanel.
        /// </summary>
        private int Key1Repeat;
        private int Key2Repeat;

        // リサイズ開始時のサイズ
        private int SizeBeginW = 0;
        private int SizeBeginH = 0;

        /// <summary>
        /// Set only by lblClose_Click, just before Close, so once the form is closed it shows that
        /// the panel's own close label was used.
        /// </summary>
        public bool bClose = false;
        /// <summary>
        /// Membership in the Ctrl-click move group; lblName_Click keeps it in step with
        /// PlayForm.MovePanel, and the graphics timer draws the lock-colour frame while it is set.
        /// </summary>
        public bool bMove = false;
        /// <summary>
        /// Whether an Activation input panel is currently activated. This class only reads it:
        /// activation output presses while it is true and releases and unregisters while it is
        /// false.
        /// </summary>
        public bool bActivationStatus = false;

        /// <summary>
        /// One-based number of the panel set; PlayForm.bPlayStop is indexed with PanelSetNo - 1, so
        /// the value must be at least 1.
        /// </summary>
        public int PanelSetNo = 1;
        /// <summary>
        /// ProfileName and PanelSetName build the settings directory as a backslash, ProfileName, a
        /// backslash and PanelSetName, used by Load and SavePanel; FileName is the XML file inside
        /// it.
        /// </summary>
        public string ProfileName = "";
        public string PanelSetName = "";
        public string FileName = "";

        /// <summary>
        /// Axis indices passed to PlayForm.writeData: 23 and 24 when OutputJoystickType is 0, 25
        /// and 26 when it is 1; any other type keeps the defaults set here.
        /// </summary>
        private int JoyXIndex = 23;
        private int JoyYIndex = 24;
        private const int joyLineWidth = 4;
        /// <summary>
        /// Values written for both axes on release, on a 0 to 127 scale; JoystickPos and
        /// JoystickHarfPos scale the pad radius to these so the pad centre maps to neutral.
        /// </summary>
        private const int JoyXNeutral = 63;
        private const int JoyYNeutral = 64;
        /// <summary>
        /// Created in Load: tmTobii and tmKeyRepeat only in play mode, tmGraphics and
        /// tmJoyAcceleration in both; FormClosed checks each for null before disabling it.
        /// </summary>
        private System.Windows.Forms.Timer tmTobii;
        private System.Windows.Forms.Timer tmGraphics;
        private System.Windows.Forms.Timer tmJoyAcceleration;
        private System.Windows.Forms.Timer tmKeyRepeat;

        // 編集メニューへの通知メッセージ
        internal const uint WM_MENU_PANEL_EDIT = 0x8003;
        internal const uint WM_MENU_PANEL_COPY = 0x8004;

        /// <summary>
        /// Optional defaults; when set before Load, settingPanel is made to refer to this same
        /// object before the XML file, if present, is read into it.
        /// </summary>
        public PanelSettings settingInitialPanel;
        public PanelSettings settingPanel = new PanelSettings();
        /// <summary>
        /// Created once in the constructor with this panel as argument and shown modally on each
        /// double-click, so one dialog instance serves every edit of the panel.
        /// </summary>
        private SettingPanelForm settingPanelFm;
        /// <summary>
        /// Window to notify; IntPtr.Zero turns off every notification and the copy action.
        /// </summary>
        public nint menuHandle = IntPtr.Zero;

        /// <summary>
        /// Stores identifiers and the mode only; no settings are read until Load, and _playMode
        /// defaults to true.
        /// </summary>
        public PlayPanelForm(string _profileName, int _panelSetNo, string _panelSetName, string _fileName, bool _playMode = true)
        {
            InitializeComponent();
            ProfileName = _profileName;
            PanelSetNo = _panelSetNo;
            PanelSetName = _panelSetName;
            FileName = _fileName;
            bPlayMode = _playMode;
            this.settingPanelFm = new SettingPanelForm(this);
        }

        /// <summary>
        /// Copies the current name, font size, colours, opacity, position and size into
        /// settingPanel and writes it as XML. bSave becomes true only when the writer returns 0; on
        /// any other code it keeps its previous value, and that value is returned.
        /// </summary>
        public bool SavePanel()
        {
            settingPanel.PanelName = lblName.Text;
            settingPanel.FontSize = (int)lblName.Font.Size;
            // Colours are stored as HTML strings and parsed back with FromHtml in Load.
            settingPanel.FontColor = System.Drawing.ColorTranslator.ToHtml(lblName.ForeColor);
            settingPanel.PanelColorBack = System.Drawing.ColorTranslator.ToHtml(this.BackColor);
            // Inverse of Load: opacity 0.5 is stored as 100 - 50 = 50, and opacity 0.7 as 30.
            settingPanel.PanelTransparency = 100 - (int)Math.Round(this.Opacity * 100);
            settingPanel.PanelPosX = this.Left;
            settingPanel.PanelPosY = this.Top;
            // A round pad is made square before its size is stored by shrinking the longer side,
            // so 150 by 120 becomes 120 by 120. Changing the size here raises Resize, which clears
            // bSave before the write can set it again.
            if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection )
            {
                if (this.Width > this.Height)
                {
                    this.Width = this.Height;
                }
                else
                {
                    this.Height = this.Width;
                }
            }
            settingPanel.PanelWidth = this.Width;
            settingPanel.PanelHeight = this.Height;

            // Formed exactly as in Load, so the file written here is the one read back.
            string dir = @"\" + ProfileName + @"\" + PanelSetName;
            int iRet = clsSettings.SaveToXmlFile<PanelSettings>(settingPanel, dir, FileName);
            if( 0 == iRet)
            {
                bSave = true;
            }

            return bSave;
        }

        /// <summary>
        /// Maps a pointer inside the round pad to axis values 0 to 127, stretching the circle onto
        /// a square so the rim on a diagonal reaches the corners. px and py are the pad's half
        /// width and half height, cx and cy the pointer in client coordinates. The pointer is first
        /// scaled so the centre lands on neutral: with px = py = 99 and the pointer at (149, 149),
        /// w = 149 / 99 * 63 = 94.8 and h = 149 / 99 * 64 = 96.3.
        /// </summary>
        private void JoystickPos(double px, double py, int cx, int cy, ref int jx, ref int jy)
        {
            double ix = JoyXNeutral;
            double iy = JoyYNeutral;

            double w = (double)cx / px * ix;
            double h = (double)cy / py * iy;

            // Angle of the pointer around neutral; q1 is its size in degrees and q2, q3 its cosine
            // and sine, which go to PlayForm for display in play mode.
            double q = Math.Atan2(h - iy, w - ix);
            double q1 = Math.Abs(q * (180 / Math.PI));
            double q2 = Math.Cos(q);
            double q3 = Math.Sin(q);
            double q4;
            // q4 = 1 / max(|cos|, |sin|) is 1 on the axes and about 1.41 on the diagonals, pushing
            // a point on a circle out to the square around it. In the example the angle is about
            // 45.5 degrees, sin is larger, q4 = 1 / 0.7125 = 1.40, and the offsets 31.8 and 32.3
            // become 44.7 and 45.4, giving wx = 107.7 and wy = 109.4.
            if (Math.Abs(Math.Cos(q)) > Math.Abs(Math.Sin(q)))
            {
                q4 = Math.Abs(1 / Math.Cos(q));
            }
            else
            {
                q4 = Math.Abs(1 / Math.Sin(q));
            }

            double wx = w - ix;
            wx = wx * q4;
            wx = wx + ix;

            double wy = h - iy;
            wy = wy * q4;
            wy = wy + iy;

            // Stretching can push points past the square, so both values are clamped to 0..127;
            // the pointer at (149, 149) yields jx = 107 and jy = 109 after truncation.
            if (0 > wx)
            {
                wx = 0;
            }
            else if (127 < wx)
            {
                wx = 127;
            }
            if (0 > wy)
            {
                wy = 0;
            }
            else if (127 < wy)
            {
                wy = 127;
            }

            // The scaled point, the stretched point, the rounded angle and the factors go to
            // PlayForm only in play mode; jx and jy are the same in both modes.
            if (bPlayMode)
            {
                PlayForm.JoystickPointEdit(new Point((int)w, (int)h), new Point((int)wx, (int)wy), (int)(q1 + 0.5), q4, q2, q3);
            }
            
            jx = (int)wx;
            jy = (int)wy;
        }

        /// <summary>
        /// Replaces the values from JoystickPos when half speed is on, giving only two deflections:
        /// a pointer inside the ring halfway between the dead zone and the rim is placed on that
        /// ring, one beyond it on the rim. Invalid is the dead-zone fraction, px and py the pad
        /// centre, cx and cy the pointer. There is no square stretch here, so the result stays on a
        /// circle.
        /// </summary>
        private void JoystickHarfPos(double Invalid, double px, double py, int cx, int cy, ref int jx, ref int jy)
        {
            double q = Math.Atan2(cy - py, cx - px);

            double q2 = Math.Cos(q);
            double q3 = Math.Sin(q);

            // Radius of the halfway ring, px * (1 + Invalid) / 2: with px = 99 and Invalid = 0.2
            // it is 39.6 + 19.8 = 59.4. The graphics timer draws the same ring as rect3.
            double r = px * (1 - Invalid) * 0.5 + px * Invalid;
            double r2 = px;

            double w1 = cx - px;
            double h1 = cy - py;
            double ac = Math.Sqrt(w1 * w1 + h1 * h1);

            // The pointer distance ac picks the ring: a pointer 50 pixels right of centre (50 <=
            // 59.4) is placed 59.4 pixels right, one 80 pixels right is placed at 99, the rim.
            if (r >= ac)
            {
                q2 = q2 * r;
                q3 = q3 * r;
            }
            else
            {
                q2 = q2 * r2;
                q3 = q3 * r2;
            }

            // Back to client coordinates around the centre: 59.4 + 99 = 158.4 and 0 + 99 = 99 in
            // the example.
            q2 = q2 + px;
            q3 = q3 + py;

            if (bPlayMode)
            {
                PlayForm.JoystickPointEdit(new Point(cx, cy), new Point((int)q2, (int)q3), (int)r, (int)r2, Math.Cos(q), Math.Sin(q));
            }
                        
            // Scales to 0..127: 158.4 / 99 * 63 = 100.8, truncated to 100, and 99 / 99 * 64 = 64,
            // so half speed to the right yields (100, 64); the rim yields 198 / 99 * 63 = 126.
            q2 = (int)(q2 / px * JoyXNeutral);
            q3 = (int)(q3 / py * JoyYNeutral);

            if (0 > q2)
            {
                q2 = 0;
            }
            else if (127 < q2)
            {
                q2 = 127;
            }
            if (0 > q3)
            {
                q3 = 0;
            }
            else if (127 < q3)
            {
                q3 = 127;
            }
                        
            jx = (int)q2;
            jy = (int)q3;
        }

        /// <summary>
        /// Applies settings to the form, fills the indicator labels, picks the axis indices and
        /// creates the timers. The timer bodies read the settingPanel field on every tick, so later
        /// changes to it, such as those made in the settings dialog, take effect without recreating
        /// them.
        /// </summary>
        private void PlayPanelForm_Load(object sender, EventArgs e)
        {
            // 初期データがある場合は、初期データで指定する
            if (settingInitialPanel != null)
            {
                // Assignment copies the reference, so settingInitialPanel and settingPanel are the
                // same object from here on.
                settingPanel = settingInitialPanel;
            }

            string dir = @"\" + ProfileName + @"\" + PanelSetName;
            // The XML file, when it exists, is loaded after the initial data is applied; without a
            // file the initial data, or a new PanelSettings' defaults, stay in use.
            if (File.Exists(clsSettings.GetSettingPath(dir, FileName)))
            {
                clsSettings.LoadFromXmlFile<PanelSettings>(ref settingPanel, dir, FileName);
            }

            // Edit mode gives the window a sizable border so the user can resize it; system panels
            // get no close or copy label, so they can be neither closed nor copied from the panel.
            if (!bPlayMode)
            {
                //編集モード
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                this.ControlBox = false;
                this.Text = "";
                if (!settingPanel.SystemPanel)
                {
                    lblClose.Visible = true;
                    lblCopy.Visible = true;
                }
                else
                {
                    lblClose.Visible = false;
                    lblCopy.Visible = false;
                }
            }

            lblName.Text = settingPanel.PanelName;
            // Only the size is taken from settings; this Font constructor uses the regular style
            // of the current family.
            lblName.Font = new Font(lblName.Font.FontFamily, settingPanel.FontSize);
            lblName.ForeColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.FontColor);
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
            // PanelTransparency is a percentage: 30 gives opacity (100 - 30) / 100 = 0.7.
            this.Opacity = (100 - settingPanel.PanelTransparency) / 100.0;
            this.Location = new Point(settingPanel.PanelPosX, settingPanel.PanelPosY);
            this.Size = new Size(settingPanel.PanelWidth, settingPanel.PanelHeight);

            // 動作
            lblOutputKey.Text = "";
            // The indicator text is built from resource strings; the same chain appears in
            // SettingLabel and lblName_DoubleClick, and the three must be changed together. An
            // output or key type not listed leaves the text empty.
            if ((int)clsBELDELIX.OUTPUTTYPE.Key == settingPanel.OutputType)
            {
                //キーボード
                if ((int)clsBELDELIX.OUTPUTKEYTYPE.Hold == settingPanel.OutputKeyType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold;
                }
                else if ((int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease == settingPanel.OutputKeyType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_PressRelease;
                }
                else if ((int)clsBELDELIX.OUTPUTKEYTYPE.Toggle == settingPanel.OutputKeyType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_Toggle;
                }
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType)
            {
                //Joystick
                lblOutputKey.Text = Properties.Resources.LabelOutputKey_Joystick;
                // Direction 0 means a round pad steered by pointer position; directions 1 to 8 are
                // the fixed directions used by the acceleration tick, and only these have a key
                // type.
                if (1 <= settingPanel.OutputJoystickDirection)
                {
                    if ((int)clsBELDELIX.OUTPUTKEYTYPE.Hold == settingPanel.OutputJoyKeyType)
                    {
                        lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold;
                    }
                    else if ((int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease == settingPanel.OutputJoyKeyType)
                    {
                        lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_PressRelease;
                    }
                    else if ((int)clsBELDELIX.OUTPUTKEYTYPE.Toggle == settingPanel.OutputJoyKeyType)
                    {
                        lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_Toggle;
                    }
                }
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Change == settingPanel.OutputType)
            {
                lblOutputKey.Text = Properties.Resources.LabelOutputKey_Change;
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Stop == settingPanel.OutputType)
            {
                lblOutputKey.Text = Properties.Resources.LabelOutputKey_Stop;
            }

            // 入力
            lblInput.Text = "";
            if ((int)clsBELDELIX.INPUTTYPE.Look == settingPanel.InputType)
            {
                // アイトラックインパネ
                lblInput.Text = Properties.Resources.LabelInputKey_Look;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Long == settingPanel.InputType)
            {
                // アイトラックインパネ(注視後)
                lblInput.Text = Properties.Resources.LabelInputKey_Look + Properties.Resources.LabelInputKey_Long;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType)
            {
                // 起動
                lblInput.Text = Properties.Resources.LabelInputKey_Activation;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType)
            {
                // 点滅
                lblInput.Text = Properties.Resources.LabelInputKey_Look + Properties.Resources.LabelInputKey_Blinking;
            }

            // Chosen once per load and used by every joystick write of this panel.
            if ( 0 == settingPanel.OutputJoystickType)
            {
                // XY
                JoyXIndex = 23;
                JoyYIndex = 24;
            }
            else if (1 == settingPanel.OutputJoystickType)
            {
                // RxRy
                JoyXIndex = 25;
                JoyYIndex = 26;
            }

            // アクティブにしない
            if (Program.settingApp.AppNoActive)
            {
                // WS_EX_NOACTIVATE keeps a click on the panel from making it the active window;
                // the bit is added to the existing extended style rather than replacing it.
                Int32 dwNewStyle = WinAPI.GetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE) | WinAPI.WS_EX_NOACTIVATE;
                WinAPI.SetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE, dwNewStyle);
            }
            // Play mode hides every edit label and resets output state before the pointer timer
            // starts.
            if (bPlayMode)
            {
                //表モード

                //パネルを閉じるボタンを非表示にする
                lblClose.Visible = false;
                lblCopy.Visible = false;

                //キー種別を非表示にする
                lblOutputKey.Visible = false;
                lblInput.Visible = false;

                //プレス・リリース判定
                bPressRelease = false;
                bToggleSwitch = true;
                bToggle = false;

                // A round pad takes the TransparencyKey colour as background, so only the ellipse
                // drawn into the label image is visible; other panels show their configured
                // background.
                if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection)
                {
                    this.BackColor = TransparencyKey;
                }
                else
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                }

                //Tobii＆Mouse
                tmTobii = new System.Windows.Forms.Timer();
                tmTobii.Interval = 1;
                tmTobii.Enabled = true;
                tmTobii.Tick += delegate (object _s, EventArgs _e)
                {
                    // パネル状態監視が無効になっていたら処理を抜ける
                    if (PlayForm.bPanelTimer == false)
                    {
                        return;
                    }

                    // 停止中は、停止パネル以外であったら処理を抜ける
                    if (true == PlayForm.bStopMode && (int)clsBELDELIX.OUTPUTTYPE.Stop != settingPanel.OutputType)
                    {
                        return;
                    }

                    // An entry is tested only while bTobiiStatus is false, so a panel already
                    // accepted is not retriggered while the gaze stays on it.
                    if (Program.settingApp.chkTobii)
                    {
                        //iTracker
                        Point pt = this.PointToClient(Program.TobiiPoint);

                        if (false == bTobiiStatus)
                        {
                            // 画面内
                            if (true == this.ClientRectangle.Contains(pt))
                            {
                                // ゼロ判定
                                if ( 0 == Program.TobiiPoint.X && 0 == Program.TobiiPoint.Y)
                                {
                                    return;
                                }
                                bTobiiPanel = true;
                                // For Long input this returns false until the dwell time has
                                // passed, and each tick calls it again, which advances the dwell;
                                // bTobiiPanel is already set meanwhile.
                                if (CheckInput(true))
                                {
                                    // 判定OK
                                    bTobiiStatus = true;
                                    SetOutput(true);
                                    return;
                                }
                            }
                        }
                        // 画面外
                        if ( (true == bTobiiStatus && !this.ClientRectangle.Contains(pt)) ||
                                (true == bTobiiPanel && !this.ClientRectangle.Contains(pt) && DateTime.MinValue != tobiiWatching) )
                        {
                            // アクティブだったら非アクティブにする
                            bTobiiPanel = false;
                            CheckInput(false);
                            bTobiiStatus = false;
                            SetOutput(true);
                        }
                    }

                    // タイマーが停止していたら処理を抜ける
                    if (tmTobii.Enabled == false)
                    {
                        return;
                    }

                    if (Program.settingApp.chkMouse)
                    {
                        //Mouse
                        Point ptm = this.PointToClient(Cursor.Position);

                        if (false == bMouseStatus)
                        {
                            // 画面内
                            if (true == this.ClientRectangle.Contains(ptm))
                            {
                                bMousePanel = true;
                                if (CheckInput(true))
                                {
                                    // 判定OK
                                    bMouseStatus = true;
                                    SetOutput(true);
                                    return;
                                }
                            }
                        }

                        // 画面外
                        if ((true == bMouseStatus && !this.ClientRectangle.Contains(ptm)) ||
                                (true == bMousePanel && !this.ClientRectangle.Contains(ptm) && DateTime.MinValue != tobiiWatching))
                        {
                            bMousePanel = false;
                            CheckInput(false);
                            bMouseStatus = false;
                            SetOutput(true);
                        }
                    }
                };

                //キー長押し
                tmKeyRepeat = new System.Windows.Forms.Timer();
                tmKeyRepeat.Interval = 33;
                tmKeyRepeat.Tick += delegate (object _s, EventArgs _e)
                {
                    if (false == bKeyRepeatDown)
                    {
                        bKeyRepeatDown = true;
                        PlayForm.writeData(Key1Repeat, 100, Key2Repeat, 100);
                    }
                    else
                    {
                        bKeyRepeatDown = false;
                        PlayForm.writeData(Key1Repeat, 0, Key2Repeat, 0);
                    }

                    // Stops at once when this panel set is flagged stopped; otherwise only once
                    // bKeyRepeat is false and the last write was a release, so a normal stop does
                    // not leave the key pressed.
                    if (true == PlayForm.bPlayStop[PanelSetNo - 1] || (false == bKeyRepeat && false == bKeyRepeatDown))
                    {
                        tmKeyRepeat.Enabled = false;
                    }
                };

            }
            //ラベルのパネルを用意して描画
            tmGraphics = new System.Windows.Forms.Timer();
            // The panel image is rebuilt every 100 ms from the current state into a fresh bitmap
            // assigned to lblName.Image; the frame it replaces is disposed.
            tmGraphics.Interval = 100;
            tmGraphics.Enabled = true;
            // Created in both modes. Later layers cover earlier ones: frames first, then for a
            // round pad the background ellipse, dwell fill, rings and pointer, and for other Long
            // panels the rising fill.
            tmGraphics.Tick += delegate (object _s, EventArgs _e)
            {

                // A new bitmap each tick matches the label's current size, so resizing needs no
                // extra handling; it starts transparent, letting the form's BackColor show
                // wherever nothing is drawn.
                Bitmap Bmp = new Bitmap(lblName.Width, lblName.Height);

                Graphics imgG = Graphics.FromImage(Bmp);
                // Frames are 8-pixel pens drawn on the bitmap edge, so about half of each falls
                // outside and is clipped; when several apply on one tick, the last drawn shows.
                if (true == bEditMode)
                {
                    //設定画面で編集している時
                    Rectangle rect1 = new Rectangle(0, 0, lblName.Width, lblName.Height);
                    Pen edge = new Pen(Color.Red, 8);

                    imgG.DrawRectangle(edge, rect1);
                    edge.Dispose();
                }

                if (true == bMove)
                {
                    //マウスドラッグでパネルの移動をしている時
                    Rectangle rect = new Rectangle(0, 0, lblName.Width, lblName.Height);
                    Pen edge = new Pen(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorLock), 8);

                    imgG.DrawRectangle(edge, rect);
                    edge.Dispose();
                }

                // 起動タイプでアクティブ状態
                if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType)
                {
                    if (true == bActivationPanel)
                    {
                        Rectangle rect1 = new Rectangle(0, 0, lblName.Width, lblName.Height);
                        Pen edge = new Pen(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorLock), 8);

                        imgG.DrawRectangle(edge, rect1);
                        edge.Dispose();
                    }
                }

                // 点滅タイプで点滅状態
                if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType)
                {
                    if (true == bBlinkingPanel)
                    {
                        Rectangle rect1 = new Rectangle(0, 0, lblName.Width, lblName.Height);
                        Pen edge = new Pen(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorLock), 8);

                        imgG.DrawRectangle(edge, rect1);
                        edge.Dispose();
                    }
                }

                // For a 200 by 200 label ew and eh are 199, one less than the size, so the ellipse
                // fits inside the bitmap.
                if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection)
                {
                    double ew = (double)lblName.Width - 1;
                    double eh = (double)lblName.Height - 1;
                    Rectangle rect = new Rectangle(0, 0, (int)ew, (int)eh);

                    SolidBrush haikeiColorb;
                    // In the dialog the live BackColor is used so colour edits show at once;
                    // otherwise the saved background colour is used, because the form background
                    // is the transparency key in play mode.
                    if (false == bEditMode)
                    {
                        haikeiColorb = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack));
                    }
                    else
                    {
                        haikeiColorb = new SolidBrush(this.BackColor);
                    }
                    imgG.FillEllipse(haikeiColorb, rect);
                    haikeiColorb.Dispose();

                    // Dwell progress as a filled circle growing from the centre. span is the dwell
                    // time minus the time already watched, so dh falls from 1 to 0. With a 2 s
                    // dwell after 0.5 s, dh = 0.75, sx = 99.5 * 0.75 + 0.5 = 75.1, and the circle
                    // is (int)(99.5 - 75.1) * 2 = 48 pixels wide. Nothing is drawn until
                    // CheckInput's second call has set tobiiWatchingGole.
                    if ((int)clsBELDELIX.INPUTTYPE.Long == settingPanel.InputType)
                    {
                        if (DateTime.MinValue != tobiiWatching && DateTime.MinValue != tobiiWatchingGole)
                        {
                            TimeSpan span = tobiiWatching - tobiiWatchingGole;
                            double dh = span.TotalMilliseconds / (settingPanel.InputWatching * 1000);

                            double sx = (ew / 2) * dh + 0.5;
                            double sy = (eh / 2) * dh + 0.5;
                            Rectangle rect2 = new Rectangle((int)sx, (int)sy, (int)((ew / 2) - sx) * 2, (int)((eh / 2) - sy) * 2);

                            SolidBrush inputColorb = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput));
                            imgG.FillEllipse(inputColorb, rect2);
                            inputColorb.Dispose();
                        }
                        // After a completed dwell the whole pad takes the input colour.
                        if (true == bWatching)
                        {
                            SolidBrush inputColorb = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput));
                            imgG.FillEllipse(inputColorb, rect);
                            inputColorb.Dispose();
                        }
                    }

                    // Outside play mode a grey outline marks the pad edge.
                    if (false == bPlayMode)
                    {
                        Pen haikeiColcor = new Pen(Color.FromArgb(150, 150, 150), joyLineWidth);
                        imgG.DrawEllipse(haikeiColcor, rect);
                        haikeiColcor.Dispose();
                    }

                    //ジョイスティック
                    double ix = (double)settingPanel.OutputJoystickInvalid / 100;
                    double ay = (ew / 2) * (1 - ix) + 0.5;
                    double by = (eh / 2) * (1 - ix) + 0.5;
                    Rectangle rect1 = new Rectangle((int)ay, (int)by, (int)(((ew / 2) * (1 + ix)) - ay), (int)(((eh / 2) * (1 + ix)) - by));
                    
                    Pen outputColor;
                    if (true == bEditMode)
                    {
                        outputColor = new Pen(System.Drawing.ColorTranslator.FromHtml(clsBELDELIX.PStyle.ColorOutput), joyLineWidth);
                    }
                    else
                    {
                        outputColor = new Pen(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput), joyLineWidth);
                    }
                    imgG.DrawEllipse(outputColor, rect1);

                    // Halfway ring between dead zone and rim; with the numbers above it is about
                    // 119 pixels wide, a radius near the 59.4 used by JoystickHarfPos. It is drawn
                    // only with half speed on.
                    Rectangle rect3 = new Rectangle((int)(ay / 2 + 0.5), (int)(by / 2 + 0.5), (int)(((rect.Width + rect1.Width)/2) + 0.5), (int)(((rect.Height + rect1.Height)/2) + 0.5));
                    if (true == settingPanel.OutputJoystickSpeedHarf)
                    {
                        imgG.DrawEllipse(outputColor, rect3);
                    }

                    // While PlayForm is stopped the pad shows without pointer handling; this path
                    // returns early, so it installs the image and disposes the drawing objects
                    // itself.
                    if (true == PlayForm.bStopMode)
                    {
                        // 停止中はブレイク
                        lblName.Image?.Dispose();
                        lblName.Image = Bmp;
                        outputColor.Dispose();
                        imgG.Dispose();
                        return;
                    }

                    //Tobii
                    if (true == Program.settingApp.chkTobii)
                    {
                        // Outside Long input the whole pad is filled with the input colour while
                        // the gaze is on it, and the rings are drawn again on top because the fill
                        // hides them.
                        Point ptx = this.PointToClient(Program.TobiiPoint);

                        if ((int)clsBELDELIX.INPUTTYPE.Null != settingPanel.InputType && true == this.ClientRectangle.Contains(ptx) && true == PlayForm.bPanelTimer)
                        {
                            if ((int)clsBELDELIX.INPUTTYPE.Long != settingPanel.InputType)
                            {
                                SolidBrush inputColorb = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput));
                                imgG.FillEllipse(inputColorb, rect);
                                inputColorb.Dispose();

                                imgG.DrawEllipse(outputColor, rect1);
                                if (true == settingPanel.OutputJoystickSpeedHarf)
                                {
                                    imgG.DrawEllipse(outputColor, rect3);
                                }
                            }

                            // Integer division: a rect width of 199 gives cw = 99. hrr is the
                            // pointer distance from the centre; the pointer line and marker are
                            // drawn only inside the inscribed circle.
                            double cw = rect.Width / 2;
                            double ch = rect.Height / 2;
                            double hrr = Math.Sqrt(((ptx.X - cw) * (ptx.X - cw)) + ((ptx.Y - ch) * (ptx.Y - ch)));
                            if (cw >= hrr)
                            {
                                using (Pen pointer = new Pen(Color.Black, joyLineWidth))
                                {
                                    imgG.DrawLine(pointer, (int)cw, (int)ch, ptx.X, ptx.Y);
                                    imgG.DrawEllipse(pointer, ptx.X - (10 / 2), ptx.Y - (10 / 2), 10, 10);
                                }

                                if (bPlayMode)
                                {
                                    // CheckInput also runs here on every tick while the pointer is
                                    // on the pad, so for Long input this path advances the dwell
                                    // too, and the axes move only once it returns true.
                                    if (CheckInput(true))
                                    {
                                        int joyX = 0;
                                        int joyY = 0;
                                        JoystickPos(cw, ch, ptx.X, ptx.Y, ref joyX, ref joyY);

                                        // With cw = 99 and ix = 0.2 the pointer must be more than
                                        // 19.8 pixels from the centre to move the axes.
                                        if (cw * ix < hrr)
                                        {
                                            if (true == settingPanel.OutputJoystickSpeedHarf)
                                            {
                                                JoystickHarfPos(ix, cw, ch, ptx.X, ptx.Y, ref joyX, ref joyY);
                                            }
                                            // Y is inverted because screen y grows downward: a
                                            // pointer above centre gives a small joyY and so a
                                            // large written value. Both values are already within
                                            // 0..127 before the byte casts.
                                            PlayForm.writeData(JoyXIndex, (byte)joyX, JoyYIndex, (byte)(127 - joyY));
                                            bJoyMove = true;
                                        }
                                        else
                                        {
                                            // Back inside the dead zone, neutral is written once.
                                            if (true == bJoyMove)
                                            {
                                                PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                                bJoyMove = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The gaze left the panel or monitoring is off, so the stick
                            // returns to neutral once if this panel was moving it, unless the
                            // mouse branch below is moving it now.
                            if (bPlayMode)
                            {
                                if (true == bJoyMove && !(true == PlayForm.bPanelTimer && true == Program.settingApp.chkMouse && this.ClientRectangle.Contains(this.PointToClient(Cursor.Position))))
                                {
                                    PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                    bJoyMove = false;
                                }
                            }
                        }

                    }

                    if (true == Program.settingApp.chkMouse)
                    {
                        // Mirrors the gaze path, and changes to one belong in the other. It runs
                        // after the gaze path, so when both pointers are on the pad, the mouse
                        // value is the last one written on the tick.
                        Point pty = this.PointToClient(Cursor.Position);

                        if ((int)clsBELDELIX.INPUTTYPE.Null != settingPanel.InputType && true == this.ClientRectangle.Contains(pty) && true == PlayForm.bPanelTimer)
                        {
                            if ((int)clsBELDELIX.INPUTTYPE.Long != settingPanel.InputType)
                            {
                                SolidBrush inputColorb = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput));
                                imgG.FillEllipse(inputColorb, rect);
                                inputColorb.Dispose();

                                imgG.DrawEllipse(outputColor, rect1);
                                if (true == settingPanel.OutputJoystickSpeedHarf)
                                {
                                    imgG.DrawEllipse(outputColor, rect3);
                                }
                            }

                            double cw = rect.Width / 2;
                            double ch = rect.Height / 2;
                            double hrr = Math.Sqrt(((pty.X - cw) * (pty.X - cw)) + ((pty.Y - ch) * (pty.Y - ch)));
                            if (cw >= hrr)
                            {
                                using (Pen pointer = new Pen(Color.Black, joyLineWidth))
                                {
                                    imgG.DrawLine(pointer, (int)cw, (int)ch, pty.X, pty.Y);
                                    imgG.DrawEllipse(pointer, pty.X - (10 / 2), pty.Y - (10 / 2), 10, 10);
                                }

                                if (bPlayMode)
                                {
                                    if (CheckInput(true))
                                    {
                                        int joyX = 0;
                                        int joyY = 0;
                                        JoystickPos(cw, ch, pty.X, pty.Y, ref joyX, ref joyY);

                                        if (cw * ix < hrr)
                                        {
                                            if (true == settingPanel.OutputJoystickSpeedHarf)
                                            {
                                                JoystickHarfPos(ix, cw, ch, pty.X, pty.Y, ref joyX, ref joyY);
                                            }
                                            PlayForm.writeData(JoyXIndex, (byte)joyX, JoyYIndex, (byte)(127 - joyY));
                                            bJoyMove = true;
                                        }
                                        else
                                        {
                                            if (true == bJoyMove)
                                            {
                                                PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                                bJoyMove = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // 注視が操作中のときは中立に戻さない
                            if (bPlayMode)
                            {
                                if (true == bJoyMove && !(true == Program.settingApp.chkTobii && this.ClientRectangle.Contains(this.PointToClient(Program.TobiiPoint))))
                                {
                                    PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                    bJoyMove = false;
                                }
                            }
                        }

                    }

                    outputColor.Dispose();
                }
                else
                {
                    // Other Long panels show progress as a fill rising from the bottom: with
                    // height 100 and dh = 0.75 the fill starts at y = 74 (99 * 0.75 + 0.5); its
                    // height is the full label height and the part below the bitmap is clipped.
                    if ((int)clsBELDELIX.INPUTTYPE.Long == settingPanel.InputType)
                    {
                        // While stopped, Long panels other than Stop keep the previous image, so
                        // the new bitmap is disposed here.
                        if (true == PlayForm.bStopMode && (int)clsBELDELIX.OUTPUTTYPE.Stop != settingPanel.OutputType)
                        {
                            // 停止中は、停止パネル以外であったらブレイク
                            imgG.Dispose();
                            Bmp.Dispose();
                            return;
                        }

                        //長注視の長注視待ち時間表示
                        if (DateTime.MinValue != tobiiWatching && DateTime.MinValue != tobiiWatchingGole)
                        {
                            TimeSpan span = tobiiWatching - tobiiWatchingGole;
                            double dh = span.TotalMilliseconds / (settingPanel.InputWatching * 1000);

                            double top = ((lblName.Height - 1) * dh) + 0.5;
                            Rectangle rect2 = new Rectangle(0, (int)top, lblName.Width - 1, lblName.Height - 1);

                            SolidBrush inputColorb = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput));
                            imgG.FillRectangle(inputColorb, rect2);
                            inputColorb.Dispose();
                        }
                    }
                }
                // The old image is disposed before being replaced, so one bitmap per tick stays
                // alive.
                lblName.Image?.Dispose();
                lblName.Image = Bmp;
                imgG.Dispose();
            };

            // ジョイスティック処理
            tmJoyAcceleration = new System.Windows.Forms.Timer();
            // Ramps a fixed-direction joystick. The tick disables itself first and re-enables only
            // while the ramp continues, so each step finishes before the next is scheduled. The
            // position is neutral shifted by iAcceleration percent toward the direction: 1 up, 2
            // down, 3 left, 4 right, 5 to 8 the diagonals, anything else neutral. With
            // iAcceleration 50 and direction 4, ix = 63 + 31.5 + 0.5 = 95.
            tmJoyAcceleration.Tick += delegate (object _s, EventArgs _e)
            {
                // タイマーを停止
                tmJoyAcceleration.Enabled = false;

                double ix = JoyXNeutral;
                double iy = JoyYNeutral;

                double wx = iAcceleration / 100.0;
                switch (settingPanel.OutputJoystickDirection)
                {
                    case 1:
                        // UP
                        iy = iy + (iy * wx) + 0.5;
                        break;
                    case 2:
                        // DOWN
                        iy = iy - (iy * wx) - 0.5;
                        break;
                    case 3:
                        // LEFT
                        ix = ix - (ix * wx) - 0.5;
                        break;
                    case 4:
                        // RIGHT
                        ix = ix + (ix * wx) + 0.5;
                        break;
                    case 5:
                        // 左上
                        ix = ix - (ix * wx) - 0.5;
                        iy = iy + (iy * wx) + 0.5;
                        break;
                    case 6:
                        // 左下
                        ix = ix - (ix * wx) - 0.5;
                        iy = iy - (iy * wx) - 0.5;
                        break;
                    case 7:
                        // 右上
                        ix = ix + (ix * wx) + 0.5;
                        iy = iy + (iy * wx) + 0.5;
                        break;
                    case 8:
                        // 右下
                        ix = ix + (ix * wx) + 0.5;
                        iy = iy - (iy * wx) - 0.5;
                        break;
                    default: break;
                }

                // ジョイスティック加速度算出関数を呼び出し
                PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, (int)ix, (int)iy);

                // Each step adds OutputJoystickSpeed * OutputJoystickAcceleration / 100, capped at
                // 100: speed 80 with acceleration 25 writes 20, 40, 60 and 80, after which the
                // timer is not rescheduled and the last value holds. Steps are spaced by the
                // JoySpeedUp interval.
                if (iAcceleration < settingPanel.OutputJoystickSpeed)
                {
                    iAcceleration = iAcceleration + (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                    if (100 < iAcceleration)
                    {
                        iAcceleration = 100;
                    }
                    tmJoyAcceleration.Interval = JoySpeedUp[settingPanel.OutputJoystickSpeedUp];
                    tmJoyAcceleration.Enabled = true;
                }
                else
                {
                    tmJoyAcceleration.Enabled = false;
                }

                // 丸め判定
                if ( 127 < ix)
                {
                    ix = 127;
                }
                if (127 < iy)
                {
                    iy = 127;
                }

                // データ出力
                PlayForm.writeData(JoyXIndex, (byte)ix, JoyYIndex, (byte)(iy));
                if (PlayForm.bPlayStop[PanelSetNo - 1] || false == bAcceleration)
                {
                    bAcceleration = false;
                    tmJoyAcceleration.Enabled = false;
                }
            };
        }

        /// <summary>
        /// Tells the edit menu before the user resizes and records the starting size.
        /// </summary>
        private void PlayPanelForm_ResizeBegin(object sender, EventArgs e)
        {
            if (IntPtr.Zero != menuHandle)
            {
                WinAPI.SendMessage(menuHandle, WM_MENU_PANEL_EDIT, 0, 0);
            }
            SizeBeginW = this.Width;
            SizeBeginH = this.Height;
        }
        /// <summary>
        /// Any resize marks the panel unsaved. A round pad is kept square by shrinking the longer
        /// side; that assignment raises Resize again, which finds equal sides and changes nothing.
        /// </summary>
        private void PlayPanelForm_Resize(object sender, EventArgs e)
        {
            bSave = false;
            if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection)
            {
                if (this.Width > this.Height)
                {
                    this.Width = this.Height;
                }
                else
                {
                    this.Height = this.Width;
                }
            }
        }
        private void PlayPanelForm_ResizeEnd(object sender, EventArgs e)
        {
            // The start size is kept only for the length of one user resize.
            SizeBeginW = 0;
            SizeBeginH = 0;
        }

        /// <summary>
        /// Stops the timers so no tick runs against a closed form; tmKeyRepeat and tmTobii exist
        /// only in play mode.
        /// </summary>
        private void PlayPanelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (tmJoyAcceleration != null)
            {
                tmJoyAcceleration.Enabled = false;
            }
            if (tmGraphics != null)
            {
                tmGraphics.Enabled = false;
            }
            if (bPlayMode)
            {
                if (tmKeyRepeat != null)
                {
                    tmKeyRepeat.Enabled = false;
                }
                if (tmTobii != null)
                {
                    tmTobii.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clears this panel's running output: stops key repetition and the joystick ramp, ends a
        /// press-release cycle, and restores the background except on round pads, whose background
        /// is the transparency key. It writes no key or axis values itself and leaves toggle and
        /// pointer flags as they are.
        /// </summary>
        public void OneStop()
        {
            // キー長押し初期化
            bKeyRepeat = false;

            // ジョイスティック初期化
            bAcceleration = false;
            if (tmJoyAcceleration != null)
            {
                tmJoyAcceleration.Enabled = false;
            }

            if (bPlayMode)
            {
                if (tmKeyRepeat != null)
                {
                    tmKeyRepeat.Enabled = false;
                }
            }

            // 一部パネルの状態を初期化
            bPressRelease = false;

            if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection)
            {
                // ジョイスティックの透過色は変えない
            }
            else
            {
                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
            }
        }

        /// <summary>
        /// Opens the settings dialog through the double-click handler, which does nothing in play
        /// mode.
        /// </summary>
        public void SettingOpen()
        {
            lblName_DoubleClick(null, null);
        }

        /// <summary>
        /// Rebuilds the name and indicator texts from settingPanel with the same rules as Load;
        /// font, colours and geometry are left as they are.
        /// </summary>
        public void SettingLabel()
        {
            lblName.Text = settingPanel.PanelName;

            // 動作
            lblOutputKey.Text = "";
            if ((int)clsBELDELIX.OUTPUTTYPE.Key == settingPanel.OutputType)
            {
                //キーボード
                if ((int)clsBELDELIX.OUTPUTKEYTYPE.Hold == settingPanel.OutputKeyType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold;
                }
                else if ((int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease == settingPanel.OutputKeyType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_PressRelease;
                }
                else if ((int)clsBELDELIX.OUTPUTKEYTYPE.Toggle == settingPanel.OutputKeyType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_Toggle;
                }
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType)
            {
                //Joystick
                lblOutputKey.Text = Properties.Resources.LabelOutputKey_Joystick;
                if (1 <= settingPanel.OutputJoystickDirection)
                {
                    if ((int)clsBELDELIX.OUTPUTKEYTYPE.Hold == settingPanel.OutputJoyKeyType)
                    {
                        lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold;
                    }
                    else if ((int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease == settingPanel.OutputJoyKeyType)
                    {
                        lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_PressRelease;
                    }
                    else if ((int)clsBELDELIX.OUTPUTKEYTYPE.Toggle == settingPanel.OutputJoyKeyType)
                    {
                        lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_Toggle;
                    }
                }
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Change == settingPanel.OutputType)
            {
                lblOutputKey.Text = Properties.Resources.LabelOutputKey_Change;
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Stop == settingPanel.OutputType)
            {
                lblOutputKey.Text = Properties.Resources.LabelOutputKey_Stop;
            }

            // 入力
            lblInput.Text = "";
            if ((int)clsBELDELIX.INPUTTYPE.Look == settingPanel.InputType)
            {
                // アイトラックインパネ
                lblInput.Text = Properties.Resources.LabelInputKey_Look;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Long == settingPanel.InputType)
            {
                // アイトラックインパネ(注視後)
                lblInput.Text = Properties.Resources.LabelInputKey_Look + Properties.Resources.LabelInputKey_Long;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType)
            {
                // 起動
                lblInput.Text = Properties.Resources.LabelInputKey_Activation;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType)
            {
                // 点滅
                lblInput.Text = Properties.Resources.LabelInputKey_Look + Properties.Resources.LabelInputKey_Blinking;
            }
        }

        /// <summary>
        /// Decides whether the pointer state counts as input: bInput true means a pointer is on the
        /// panel, false that it has left. An entry first releases other auto-release toggles and,
        /// for other input types, clears auto-unlock activation and blinking panels. Look returns
        /// true at once, Long only after the dwell, Null never, and Activation and Blinking always
        /// return true while updating their registration.
        /// </summary>
        private bool CheckInput(bool bInput)
        {
            // トグルパネル横排他(トグル切替)
            if (true == bInput)
            {
                if (1 <= PlayForm.TogglePanel.Count)
                {
                    int old;
                    do
                    {
                        old = PlayForm.TogglePanel.Count;
                        foreach (var p in PlayForm.TogglePanel)
                        {
                            if (this != p)
                            {
                                if (1 == p.settingPanel.OutputKeyToggleRelease)
                                {
                                    // 自身以外のパネルがアクティブで自動解除だった場合
                                    if (true == p.bToggle)
                                    {
                                        // 解除する
                                        PlayForm.SetTogglePanel(false, p);
                                        break;
                                    }
                                }
                            }
                        }
                        // 中で追加削除した場合は除外する
                    } while (old != PlayForm.TogglePanel.Count);
                }
            }

            // 0:手動解除 以外の場合
            if (true == bInput)
            {
                // Entering a panel of another input type clears the registered activation panel
                // when it unlocks automatically (InputActivationUnlock 0) and is no longer
                // activated.
                if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
                {
                    // 起動型
                    if (null != PlayForm.ActivationPanel)
                    {
                        // 解除する場合はアクティブにならない
                        if (0 == PlayForm.ActivationPanel.settingPanel.InputActivationUnlock)
                        {
                            if (false == PlayForm.ActivationPanel.bActivationStatus)
                            {
                                // 自動解除
                                PlayForm.SetActivationPanel(false, null);
                            }
                        }
                    }
                }
                // A registered auto-unlock blinking panel is cleared the same way, without a
                // status check.
                if ((int)clsBELDELIX.INPUTTYPE.Blinking != settingPanel.InputType)
                {
                    // 点滅型
                    if (null != PlayForm.BlinkingPanel)
                    {
                        // 解除する場合はアクティブにならない
                        if (0 == PlayForm.BlinkingPanel.settingPanel.InputBlinkingUnlock)
                        {
                            // 自動解除
                            PlayForm.SetBlinkingPanel(false, null);
                        }
                    }
                }
            }

            // Stays false for Null input and for input types not listed.
            bool bRet = false;
            switch (settingPanel.InputType)
            {
                case (int)clsBELDELIX.INPUTTYPE.Null:
                    //監視なし
                    break;
                case (int)clsBELDELIX.INPUTTYPE.Look:
                    //一瞬視
                    bRet = true;
                    break;
                // The first call stores the start time and returns false. Later calls set
                // tobiiWatchingGole to now minus the dwell and succeed once it reaches the start.
                // With a 1.5 s dwell, a call 1.2 s after the start gives a goal 0.3 s before it
                // and fails; a call at 1.5 s succeeds, clears the start and sets bWatching.
                // Leaving resets all three and returns true.
                case (int)clsBELDELIX.INPUTTYPE.Long:
                    //長注視
                    if (true == bInput)
                    {
                        if (false == bWatching)
                        {
                            if (DateTime.MinValue == tobiiWatching)
                            {
                                //注視開始
                                tobiiWatching = DateTime.Now;
                                tobiiWatchingGole = DateTime.MinValue;
                            }
                            else
                            {
                                //注視中
                                tobiiWatchingGole = DateTime.Now.AddMilliseconds(-(settingPanel.InputWatching * 1000));
                                if (tobiiWatchingGole >= tobiiWatching)
                                {
                                    //成立
                                    bRet = true;
                                    tobiiWatching = DateTime.MinValue;
                                    bWatching = true;
                                }
                            }
                        }
                        else
                        {
                            //継続
                            bRet = true;
                        }
                    }
                    else
                    {
                        //リセット
                        bRet = true;
                        tobiiWatching = DateTime.MinValue;
                        tobiiWatchingGole = DateTime.MinValue;
                        bWatching = false;
                    }
                    break;
                case (int)clsBELDELIX.INPUTTYPE.Activation:
                    //起動
                    bRet = true;
                    if (true == bInput && false == bActivationStatus)
                    {
                        // The background becomes the input colour only while it still shows the
                        // background, so an output colour already shown is kept.
                        if (System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack) == this.BackColor)
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                        }

                        // 起動パターン
                        if (null == PlayForm.ActivationPanel || 0 == PlayForm.ActivationPanel.settingPanel.InputActivationUnlock)
                        {
                            // 自動解除は起動を一つだけ
                            if (false == bActivationPanel && (null == PlayForm.ActivationPanel || false == PlayForm.ActivationPanel.bActivationStatus))
                            {
                                // Automatic unlock keeps a single registered panel: this one
                                // registers only if it is not registered yet and the current
                                // registered panel is not activated.
                                PlayForm.SetActivationPanel(true, this);
                                bActivationPanel = true;
                            }
                        }
                        else
                        {
                            // 手動解除は、視線のみ
                            if (false == bTobiiStatus)
                            {
                                // bTobiiStatus is also false during tmTobii's gaze entry call,
                                // since tmTobii sets it after CheckInput returns. A qualifying
                                // entry while this or another panel is already registered calls
                                // SetActivationPanel(false, this) instead.
                                if (false == bActivationPanel && null == PlayForm.ActivationPanel)
                                {
                                    PlayForm.SetActivationPanel(true, this);
                                    bActivationPanel = true;
                                }
                                else
                                {
                                    // 視線からマウスに切り替わった際にアクティブパネルの消去
                                    PlayForm.SetActivationPanel(false, this);
                                }
                            }
                        }
                    }
                    else
                    {
                        // On leave the input colour returns to the background; an output colour
                        // stays.
                        if (System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput) == this.BackColor)
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        }
                    }
                    break;
                case (int)clsBELDELIX.INPUTTYPE.Blinking:
                    //点滅
                    bRet = true;
                    // Latches only while bMousePanel is false, so a mouse over the panel does not
                    // start blinking; registration follows the same single-panel and manual-unlock
                    // rules as Activation, without the activation status check.
                    if (true == bInput && false == bMousePanel)
                    {
                        // 点滅パターン
                        if (null == PlayForm.BlinkingPanel || PlayForm.BlinkingPanel.settingPanel.InputBlinkingUnlock == 0)
                        {
                            // 自動解除
                            if (false == bBlinkingPanel )
                            {
                                PlayForm.SetBlinkingPanel(true, this);
                                bBlinkingPanel = true;
                            }
                        }
                        else
                        {
                            // 手動解除
                            if (false == bTobiiStatus)
                            {
                                if (false == bBlinkingPanel && null == PlayForm.BlinkingPanel)
                                {
                                    PlayForm.SetBlinkingPanel(true, this);
                                    bBlinkingPanel = true;
                                }
                                else
                                {
                                    // 視線からマウスに切り替わった際にアクティブパネルの消去
                                    PlayForm.SetBlinkingPanel(false, this);
                                }
                            }
                        }
                    }
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Turns this panel's toggle off from outside: clears bToggle, writes 0 for both keys,
        /// resets the colour, and for Activation and Blinking input also drops the registration.
        /// </summary>
        public void ToggleClear()
        {
            int wk;
            wk = settingPanel.OutputKeyOut1;
            int wk2;
            wk2 = settingPanel.OutputKeyOut2;
            this.bToggle = false;
            PlayForm.writeData(wk, 0, wk2, 0);
            // Away from the pointer the output colour is left for the check below, which turns
            // it to the background.
            if ((0 <= wk || 0 <= wk2) && (true == bTobiiPanel || true == bMousePanel))
            {
                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
            }
            if (this.BackColor == System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput))
            {
                // アクティブに戻す
                if (true == bTobiiPanel || true == bMousePanel)
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                }
                else
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                }
            }

            //起動タイプを解除する場合
            if ( (int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType)
            {
                PlayForm.SetActivationPanel(false, null);
                ActivationClear();
            }
            if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType)
            {
                PlayForm.SetBlinkingPanel(false, null);
                bBlinkingPanel = false;
            }

        }

        /// <summary>
        /// Drops the activation state only; an output colour is kept, otherwise the colour follows
        /// whether a pointer is on the panel.
        /// </summary>
        public void ActivationClear()
        {
            this.bActivationPanel = false;
            if (this.BackColor != System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput))
            {
                // アクティブに戻す
                if (true == bTobiiPanel || true == bMousePanel)
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                }
                else
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                }
            }
        }

        /// <summary>
        /// Drops the blinking latch; with no pointer on the panel, SetOutput(false) runs without
        /// the type check, so the output methods see the cleared latch and release.
        /// </summary>
        public void BlinkingClear()
        {
            this.bBlinkingPanel = false;
            if (false == bTobiiPanel && false == bMousePanel)
            {
                SetOutput(false);
            }
        }


        /// <summary>
        /// isTypeCheck true comes from pointer tracking, and Activation and Blinking panels ignore
        /// those calls, acting only on calls with false.
        /// </summary>
        public void SetOutput(bool isTypeCheck)
        {
            //キー出力
            if (true == isTypeCheck)
            {
                if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType)
                {
                    return;
                }
                if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType)
                {
                    return;
                }
            }


            // The catch covers what runs before each async output method's first await; exceptions
            // inside the awaited Task.Run bodies come back in those methods after SetOutput has
            // returned.
            try
            {
                switch (settingPanel.OutputType)
                {
                    case (int)clsBELDELIX.OUTPUTTYPE.Key:
                        //キーボード
                        KeySend();
                        break;
                    case (int)clsBELDELIX.OUTPUTTYPE.Joystick:
                        //ジョイスティック方向を監視する場合
                        if (1 <= settingPanel.OutputJoystickDirection)
                        {
                            JoyKeySend();
                        }
                        break;
                    // Change and Stop act only when triggered: plain inputs need a pointer on the
                    // panel, Activation needs bActivationStatus and Blinking the latch, so the
                    // release call after leaving does nothing.
                    case (int)clsBELDELIX.OUTPUTTYPE.Change:
                        //パネル変更
                        if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType && (int)clsBELDELIX.INPUTTYPE.Blinking != settingPanel.InputType && false == bTobiiPanel && false == bMousePanel)
                        {
                            //パネルからポインタが離れている
                            return;
                        }
                        if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType && false == bActivationStatus)
                        {
                            // 起動していない場合
                            return;
                        }
                        if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType && false == bBlinkingPanel)
                        {
                            // 点滅していない場合
                            return;
                        }
                        ChangePanel();
                        break;
                    case (int)clsBELDELIX.OUTPUTTYPE.Stop:
                        //パネル停止
                        if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType && (int)clsBELDELIX.INPUTTYPE.Blinking != settingPanel.InputType && false == bTobiiPanel && false == bMousePanel)
                        {
                            //パネルからポインタが離れている
                            return;
                        }
                        if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType && false == bActivationStatus)
                        {
                            // 起動していない場合
                            return;
                        }
                        if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType && false == bBlinkingPanel)
                        {
                            // 点滅していない場合
                            return;
                        }

                        StopPanel();
                        break;
                    default: break;
                }
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Chooses hold, press-release or toggle by OutputKeyType; any other value sends nothing.
        /// </summary>
        private void KeySend()
        {
            switch (settingPanel.OutputKeyType)
            {
                case (int)clsBELDELIX.OUTPUTKEYTYPE.Hold:
                    KeyHold();
                    break;
                case (int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease:
                    KeyPressRelease();
                    break;
                case (int)clsBELDELIX.OUTPUTKEYTYPE.Toggle:
                    KeyToggle();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Same choice for fixed-direction joystick output, by OutputJoyKeyType.
        /// </summary>
        private void JoyKeySend()
        {
            switch (settingPanel.OutputJoyKeyType)
            {
                case (int)clsBELDELIX.OUTPUTKEYTYPE.Hold:
                    JoyKeyHold();
                    break;
                case (int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease:
                    JoyKeyPressRelease();
                    break;
                case (int)clsBELDELIX.OUTPUTKEYTYPE.Toggle:
                    JoyKeyToggle();
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Switches panel sets. The set is flagged stopped first so TaskSleep waits and the repeat
        /// and ramp ticks of this set end; other toggles are released, activation and blinking are
        /// dropped unless kept, pointer monitoring is turned off and held key state is cleared
        /// before PlayForm.ChangePanel runs.
        /// </summary>
        private void ChangePanel()
        {
            PlayForm.bPlayStop[PanelSetNo - 1] = true;
            // トグルパネル全解除
            int old;
            // Same restartable loop as in CheckInput, but every toggle that is on, other than this
            // one, is released whatever its release mode.
            do
            {
                old = PlayForm.TogglePanel.Count;
                foreach (var p in PlayForm.TogglePanel)
                {
                    if (this != p)
                    {
                        if (true == p.bToggle)
                        {
                            // アクティブパネルは解除する
                            PlayForm.SetTogglePanel(false, p);
                            break;
                        }
                    }
                }
                // 中で追加削除した場合は除外する
            } while (old != PlayForm.TogglePanel.Count);

            // 起動・点滅解除
            if (true == bActivationPanel && false == settingPanel.InputActivationLockKeep)
            {
                ActivationClear();
            }
            if (true == bBlinkingPanel && false == settingPanel.InputBlinkingLockKeep)
            {
                bBlinkingPanel = false;
            }

            PlayForm.bPanelTimer = false;

            // キー・ジョイスティックのアクティブ時バックアップパターンで状態保持要素のクリア
            PlayForm.initKeyData();

            // The input colour shows while the change runs and goes back to the background only
            // when this set is current again.
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
            //パネルに書かれた指定パネルを呼び出しを行う。
            int wk;
            // When the returned set differs from this one, the method returns with monitoring
            // still off and this set still flagged stopped; only a return equal to PanelSetNo
            // restores both here.
            wk = PlayForm.ChangePanel(settingPanel.OutputChangePanelset);

            if (wk != PanelSetNo)
            {
                return;
            }

            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);

            PlayForm.bPanelTimer = true;
            PlayForm.bPlayStop[PanelSetNo - 1] = false;
        }

        /// <summary>
        /// Stops the panel set with the same preparation as ChangePanel, showing the output colour
        /// while PlayForm.StopPanel runs and the background afterwards; OutputStopHome is passed as
        /// 1 or 0.
        /// </summary>
        private void StopPanel()
        {
            PlayForm.bPlayStop[PanelSetNo - 1] = true;

            // トグルパネル全解除
            int old;
            do
            {
                old = PlayForm.TogglePanel.Count;
                foreach (var p in PlayForm.TogglePanel)
                {
                    if (this != p)
                    {
                        if (true == p.bToggle)
                        {
                            // アクティブパネルは解除する
                            PlayForm.SetTogglePanel(false, p);
                            break;
                        }
                    }
                }
                // 中で追加削除した場合は除外する
            } while (old != PlayForm.TogglePanel.Count);

            // 起動・点滅自動解除
            if (true == bActivationPanel && false == settingPanel.InputActivationLockKeep)
            {
                ActivationClear();
            }
            if (true == bBlinkingPanel && false == settingPanel.InputBlinkingLockKeep)
            {
                bBlinkingPanel = false;
            }

            // Form Close All & 停止パターン初期化
            PlayForm.StopPanelset(PanelSetNo - 1);

            // キー・ジョイスティックのアクティブ時バックアップパターンで状態保持要素のクリア
            PlayForm.initKeyData();

            // 停止
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
            PlayForm.StopPanel(settingPanel.OutputStopHome ? 1 : 0, true);
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);

            PlayForm.bPlayStop[PanelSetNo - 1] = false;
        }

        /// <summary>
        /// The Task.Run bodies set the panel colour as well; like the timers below, the form is
        /// changed only on the UI thread, while the tick handlers that read it run there too.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // Invoke waits for the UI thread, so a Task.Run body that sets the colour blocks
                // until the message loop runs the assignment; every colour change of the output
                // methods passes through here.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => base.BackColor = value));
                }
                else
                {
                    base.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Sets tmKeyRepeat from bKeyRepeat on the UI thread, where the WinForms timer belongs; the
        /// output methods call it from Task.Run bodies.
        /// </summary>
        private void KeyRepeat()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateKeyRepeat(KeyRepeat));
            }
            else
            {
                if (tmKeyRepeat != null)
                {
                    // 長押しタイマー呼出し
                    tmKeyRepeat.Enabled = bKeyRepeat;
                }
            }
        }

        /// <summary>
        /// Starts or stops the ramp on the UI thread. Interval 1 makes the first step come almost
        /// at once; the tick then sets the JoySpeedUp interval for later steps.
        /// </summary>
        private void JoyAccelerationTimer()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateJoyAccelerationTimer(JoyAccelerationTimer));
            }
            else
            {
                // ジョイスティック処理呼び出し
                // ポーリング 1ms = 1000Hz
                if (tmJoyAcceleration != null)
                {
                    tmJoyAcceleration.Interval = 1;
                    tmJoyAcceleration.Enabled = bAcceleration;
                }
            }
        }

        /// <summary>
        /// Hold output: pressed while a pointer is on the panel or blinking is latched, released
        /// otherwise. The key codes are read before Task.Run. For a blinking panel without lock
        /// keep the press lasts 200 ms, after which it releases and clears the latch.
        /// </summary>
        private async void KeyHold()
        {
            int key = settingPanel.OutputKeyOut1;
            int key2 = settingPanel.OutputKeyOut2;

            await Task.Run(() =>
            {
                //起動型以外
                if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
                {
                    if (true == bTobiiPanel || true == bMousePanel || true == bBlinkingPanel)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                        // OutputKeyRepeat chooses between a single write of 100, released later by
                        // a write of 0, and repetition through tmKeyRepeat.
                        if (false == settingPanel.OutputKeyRepeat)
                        {
                            // 一瞬出力
                            PlayForm.writeData(key, 100, key2, 100);
                        }
                        else
                        {
                            // キー長押し
                            bKeyRepeat = true;
                            Key1Repeat = key;
                            Key2Repeat = key2;
                            KeyRepeat();
                        }
                    }
                    else
                    {
                        // Without a pointer the background returns and the key is released, or
                        // repetition ends after its next release phase.
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        if (false == settingPanel.OutputKeyRepeat)
                        {
                            // 一瞬出力
                            PlayForm.writeData(key, 0, key2, 0);
                        }
                        else
                        {
                            // キー長押し
                            bKeyRepeat = false;
                        }
                    }

                    // 点滅型
                    if (true == bBlinkingPanel && false == settingPanel.InputBlinkingLockKeep)
                    {
                        System.Threading.Thread.Sleep(200);

                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        this.bBlinkingPanel = false;
                        if (false == settingPanel.OutputKeyRepeat)
                        {
                            // 一瞬出力
                            PlayForm.writeData(key, 0, key2, 0);
                        }
                        else
                        {
                            // キー長押し
                            bKeyRepeat = false;
                        }
                    }
                }
                else
                {
                    // Activation input: pressed with the output colour while activated; otherwise,
                    // unless the set is stopped, released and unregistered unless lock keep is on.
                    if (true == bActivationStatus)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                        if (false == settingPanel.OutputKeyRepeat)
                        {
                            // 一瞬出力
                            PlayForm.writeData(key, 100, key2, 100);
                        }
                        else
                        {
                            // キー長押し
                            bKeyRepeat = true;
                            Key1Repeat = key;
                            Key2Repeat = key2;
                            KeyRepeat();
                        }
                    }
                    else
                    {
                        // 起動解除パケットが取得できない場合の担保
                        if (true == PlayForm.bPlayStop[PanelSetNo - 1])
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        }
                        else
                        {
                            // The input colour shows first; CheckPanelPoint then turns it to the
                            // background when no pointer is on the panel.
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                            if (false == settingPanel.OutputKeyRepeat)
                            {
                                // 一瞬出力
                                PlayForm.writeData(key, 0, key2, 0);
                            }
                            else
                            {
                                // キー長押し
                                bKeyRepeat = false;
                            }
                            CheckPanelPoint();

                            if (false == settingPanel.InputActivationLockKeep)
                            {
                                ActivationClear();
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Press-release output: presses, waits OutputKeyReleaseTime seconds through TaskSleep, and
        /// releases. Plain inputs start a cycle on each entry; Activation only when none is
        /// running. A stop of the set during the wait ends it early, writes no release and leaves
        /// bPressRelease set.
        /// </summary>
        private async void KeyPressRelease()
        {
            //起動型以外
            if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
            {
                if (true == bTobiiPanel || true == bMousePanel || true == bBlinkingPanel)
                {
                    await Task.Run(() =>
                    {
                        int key = settingPanel.OutputKeyOut1;
                        int key2 = settingPanel.OutputKeyOut2;

                        this.bPressRelease = true;

                        //色設定
                        if (0 <= key)
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                        }
                        if (0 <= key2)
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                        }

                        if (false == settingPanel.OutputKeyRepeat)
                        {
                            // 一瞬出力
                            PlayForm.writeData(key, 100, key2, 100);
                        }
                        else
                        {
                            // キー長押し
                            bKeyRepeat = true;
                            Key1Repeat = key;
                            Key2Repeat = key2;
                            KeyRepeat();
                        }

                        // 0.25 s becomes 250 ms, which TaskSleep rounds up to 300 ms.
                        TaskSleep((int)(settingPanel.OutputKeyReleaseTime * 1000));

                        // 起動解除パケットが取得できない場合の担保
                        if (true == PlayForm.bPlayStop[PanelSetNo - 1])
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        }
                        else
                        {
                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                            if (false == settingPanel.OutputKeyRepeat)
                            {
                                // 一瞬出力
                                PlayForm.writeData(key, 0, key2, 0);
                            }
                            else
                            {
                                // キー長押し
                                bKeyRepeat = false;
                            }
                            CheckPanelPoint();

                            if (true == bBlinkingPanel)
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                                if (false == settingPanel.InputBlinkingLockKeep)
                                {
                                    bBlinkingPanel = false;
                                }
                            }

                            this.bPressRelease = false;
                        }
                    });
                }
                else
                {
                    //bTobiiPanel = false が表示されているということもある
                    if (false == this.bPressRelease)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                    }
                }
            }
            else
            {
                //起動型
                if (true == bActivationStatus)
                {
                    if (false == bPressRelease)
                    {
                        await Task.Run(() =>
                        {
                            int key = settingPanel.OutputKeyOut1;
                            int key2 = settingPanel.OutputKeyOut2;

                            this.bPressRelease = true;

                            //色設定
                            if (0 <= key)
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                            }
                            if (0 <= key2)
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                            }
                            if (false == settingPanel.OutputKeyRepeat)
                            {
                                // 一瞬出力
                                PlayForm.writeData(key, 100, key2, 100);
                            }
                            else
                            {
                                // キー長押し
                                bKeyRepeat = true;
                                Key1Repeat = key;
                                Key2Repeat = key2;
                                KeyRepeat();
                            }

                            TaskSleep((int)(settingPanel.OutputKeyReleaseTime * 1000));

                            // 起動解除パケットが取得できない場合の担保
                            if (true == PlayForm.bPlayStop[PanelSetNo - 1])
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                            }
                            else
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                                if (false == settingPanel.OutputKeyRepeat)
                                {
                                    // 一瞬出力
                                    PlayForm.writeData(key, 0, key2, 0);
                                }
                                else
                                {
                                    // キー長押し
                                    bKeyRepeat = false;
                                }
                                CheckPanelPoint();

                                if (false == settingPanel.InputActivationLockKeep)
                                {
                                    ActivationClear();
                                }
                            }
                        });
                    }
                }
                else
                {
                    // Not activated: the cycle flag is cleared and the panel unregistered unless
                    // lock keep is on.
                    bPressRelease = false;
                    if (false == settingPanel.InputActivationLockKeep)
                    {
                        ActivationClear();
                    }
                }
            }
        }

        /// <summary>
        /// Toggle output: each visit flips at most once, guarded by bToggleSwitch. Turning on
        /// registers the panel in PlayForm.TogglePanel and presses; a later visit turns it off only
        /// with OutputKeyToggleRelease 0, while with 1 it is released by another panel's entry
        /// through CheckInput.
        /// </summary>
        private async void KeyToggle()
        {
            //起動型以外
            if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
            {
                if (true == bTobiiPanel || true == bMousePanel || true == bBlinkingPanel)
                {
                    await Task.Run(() =>
                    {
                        //キー出力
                        int key = settingPanel.OutputKeyOut1;
                        int key2 = settingPanel.OutputKeyOut2;
                        //トグル切り替え
                        if (true == bToggleSwitch)
                        {
                            if (false == bToggle)
                            {
                                //ON
                                bToggle = true;
                                PlayForm.SetTogglePanel(true, this);
                                if (0 <= key || 0 <= key2)
                                {
                                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                                }

                                if (false == settingPanel.OutputKeyRepeat)
                                {
                                    // 一瞬出力
                                    PlayForm.writeData(key, 100, key2, 100);
                                }
                                else
                                {
                                    // キー長押し
                                    bKeyRepeat = true;
                                    Key1Repeat = key;
                                    Key2Repeat = key2;
                                    KeyRepeat();
                                }
                            }
                            else
                            {
                                if (0 == settingPanel.OutputKeyToggleRelease)
                                {
                                    //OFF
                                    bToggle = false;
                                    if (0 <= key || 0 <= key2)
                                    {
                                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                                    }

                                    if (false == settingPanel.OutputKeyRepeat)
                                    {
                                        // 一瞬出力
                                        PlayForm.writeData(key, 0, key2, 0);
                                    }
                                    else
                                    {
                                        // キー長押し
                                        bKeyRepeat = false;
                                    }
                                }
                            }
                            bToggleSwitch = false;
                        }

                        //点滅
                        if (true == bBlinkingPanel)
                        {
                            bToggleSwitch = true;
                            if (false == bToggle)
                            {
                                // 外すタイミングは見ない
                                CheckPanelPoint();
                            }
                            if (false == settingPanel.InputBlinkingLockKeep)
                            {
                                bBlinkingPanel = false;
                            }
                        }

                    });
                }
                else
                {
                    //トグル切り替え
                    bToggleSwitch = true;
                    // The background returns only while the toggle is off, so a toggle that is on
                    // keeps its output colour.
                    if (false == bToggle)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                    }
                }
            }
            else
            {
                //起動型
                if (true == bActivationStatus)
                {
                    // Activation input flips once per activation and, without lock keep,
                    // unregisters after the flip; while not activated the switch is re-armed and
                    // the panel is registered as a toggle panel.
                    await Task.Run(() =>
                    {
                        //キー出力
                        int key = settingPanel.OutputKeyOut1;
                        int key2 = settingPanel.OutputKeyOut2;
                        //トグル切り替え
                        if (true == bToggleSwitch)
                        {
                            if (false == bToggle)
                            {
                                //ON
                                bToggle = true;
                                if (0 <= key || 0 <= key2)
                                {
                                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                                }
                                if (false == settingPanel.OutputKeyRepeat)
                                {
                                    // 一瞬出力
                                    PlayForm.writeData(key, 100, key2, 100);
                                }
                                else
                                {
                                    // キー長押し
                                    bKeyRepeat = true;
                                    Key1Repeat = key;
                                    Key2Repeat = key2;
                                    KeyRepeat();
                                }
                                
                            }
                            else
                            {

                                //OFF
                                bToggle = false;
                                if (0 <= key || 0 <= key2)
                                {
                                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                                }
                                if (false == settingPanel.OutputKeyRepeat)
                                {
                                    // 一瞬出力
                                    PlayForm.writeData(key, 0, key2, 0);
                                }
                                else
                                {
                                    // キー長押し
                                    bKeyRepeat = false;
                                }
                            }
                            bToggleSwitch = false;
                            if (false == bToggle)
                            {
                                // 外すタイミングは見ない
                                CheckPanelPoint();
                            }
                            if (false == settingPanel.InputActivationLockKeep)
                            {
                                ActivationClear();
                            }
                        }
                    });
                }
                else
                {
                    bToggleSwitch = true;
                    PlayForm.SetTogglePanel(true, this);
                }
            }
        }

        /// <summary>
        /// Fixed-direction hold: starts the ramp while a pointer is on the panel or blinking is
        /// latched, and writes neutral and resets the ramp otherwise. The start is Speed *
        /// Acceleration / 100 when acceleration is below speed, else the full speed: speed 80 with
        /// acceleration 25 starts at 20, with acceleration 90 at 80.
        /// </summary>
        private async void JoyKeyHold()
        {
            await Task.Run(() =>
            {
                // 起動型以外
                if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
                {
                    if (true == bTobiiPanel || true == bMousePanel || true == bBlinkingPanel)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                        if (settingPanel.OutputJoystickAcceleration < settingPanel.OutputJoystickSpeed)
                        {
                            iAcceleration = (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                        }
                        else
                        {
                            iAcceleration = settingPanel.OutputJoystickSpeed;
                        }

                        // The timer is started only when no ramp runs, so repeated entries change
                        // the percentage without restarting it.
                        if (false == this.bAcceleration)
                        {
                            // ジョイスティック継続
                            this.bAcceleration = true;
                            JoyAccelerationTimer();
                        }

                    }
                    else
                    {
                        // ジョイスティック初期化
                        bAcceleration = false;
                        iAcceleration = 0;
                        PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        // 加速度色初期化
                        PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, JoyXNeutral, JoyYNeutral);
                    }

                    // 点滅型
                    if (true == bBlinkingPanel && false == settingPanel.InputBlinkingLockKeep)
                    {
                        // Blinking without lock keep gives a 200 ms deflection, then neutral and
                        // unlatch.
                        System.Threading.Thread.Sleep(200);

                        // ジョイスティック初期化
                        bAcceleration = false;
                        iAcceleration = 0;
                        PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, JoyXNeutral, JoyYNeutral);
                        this.bBlinkingPanel = false;
                    }
                }
                else
                {
                    if (true == bActivationStatus)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                        if (settingPanel.OutputJoystickAcceleration < settingPanel.OutputJoystickSpeed)
                        {
                            iAcceleration = (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                        }
                        else
                        {
                            iAcceleration = settingPanel.OutputJoystickSpeed;
                        }

                        if (false == this.bAcceleration)
                        {
                            // ジョイスティック継続
                            this.bAcceleration = true;
                            JoyAccelerationTimer();
                        }
                    }
                    else
                    {
                        // ジョイスティック初期化
                        bAcceleration = false;
                        iAcceleration = 0;
                        PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        // 加速度色初期化
                        PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, JoyXNeutral, JoyYNeutral);
                    }

                    // Activation without lock keep also ends after 200 ms and unregisters; with
                    // lock keep the ramp runs until activation ends.
                    if (false == settingPanel.InputActivationLockKeep)
                    {
                        System.Threading.Thread.Sleep(200);

                        // ジョイスティック初期化
                        bAcceleration = false;
                        iAcceleration = 0;
                        PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                        PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, JoyXNeutral, JoyYNeutral);
                        this.ActivationClear();
                    }
                }
            });
        }

        /// <summary>
        /// Fixed-direction press-release: ramps for OutputJoystickReleaseTime seconds, then writes
        /// neutral; bPressRelease blocks a second cycle while one runs.
        /// </summary>
        private async void JoyKeyPressRelease()
        {
            // 起動型以外
            if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
            {
                if (true == bTobiiPanel || true == bMousePanel || true == bBlinkingPanel)
                {
                    if (false == bPressRelease)
                    {
                        await Task.Run(() =>
                        {
                            bPressRelease = true;

                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                            if (settingPanel.OutputJoystickAcceleration < settingPanel.OutputJoystickSpeed)
                            {
                                iAcceleration = (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                            }
                            else
                            {
                                iAcceleration = settingPanel.OutputJoystickSpeed;
                            }

                            if (false == bAcceleration)
                            {
                                // 一瞬出力
                                bAcceleration = true;
                                JoyAccelerationTimer();
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                            }

                            // TaskSleep returns early when the set is stopped; that branch
                            // restores only the colour and leaves bPressRelease set.
                            TaskSleep((int)(settingPanel.OutputJoystickReleaseTime * 1000));

                            // 起動解除パケットが取得できない場合の担保
                            if (true == PlayForm.bPlayStop[PanelSetNo - 1])
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                            }
                            else
                            {
                                // ジョイスティック初期化
                                bAcceleration = false;
                                iAcceleration = 0;
                                PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                                PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, JoyXNeutral, JoyYNeutral);
                                CheckPanelPoint();

                                if (true == bBlinkingPanel)
                                {
                                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                                    if (false == settingPanel.InputBlinkingLockKeep)
                                    {
                                        bBlinkingPanel = false;
                                    }
                                }

                                this.bPressRelease = false;
                            }
                        });
                    }
                }
                else
                {
                    //bTobiiPanel = false が表示されているということもある
                    if (false == this.bPressRelease)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                    }
                }
            }
            else
            {
                // 起動型
                if (true == bActivationStatus)
                {
                    if (false == bPressRelease)
                    {
                        await Task.Run(() =>
                        {
                            bPressRelease = true;

                            this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                            if (settingPanel.OutputJoystickAcceleration < settingPanel.OutputJoystickSpeed)
                            {
                                iAcceleration = (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                            }
                            else
                            {
                                iAcceleration = settingPanel.OutputJoystickSpeed;
                            }

                            if (false == bAcceleration)
                            {
                                // 一瞬出力
                                bAcceleration = true;
                                JoyAccelerationTimer();
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                            }

                            TaskSleep((int)(settingPanel.OutputJoystickReleaseTime * 1000));

                            // 起動解除パケットが取得できない場合の担保
                            if (true == PlayForm.bPlayStop[PanelSetNo - 1])
                            {
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                            }
                            else
                            {
                                // ジョイスティック初期化
                                bAcceleration = false;
                                iAcceleration = 0;
                                PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                                PlayForm.JoystickSpeedEdit(settingPanel.OutputJoystickSpeed, settingPanel.OutputJoystickAcceleration, iAcceleration, JoyXNeutral, JoyYNeutral);
                                CheckPanelPoint();

                                if (false == settingPanel.InputActivationLockKeep)
                                {
                                    ActivationClear();
                                }

                                this.bPressRelease = false;
                            }
                        });
                    }
                }
                else
                {
                    bPressRelease = false;
                    if (false == settingPanel.InputActivationLockKeep)
                    {
                        ActivationClear();
                    }
                }
            }
        }

        /// <summary>
        /// Fixed-direction toggle: the first flip starts the ramp, the second writes neutral;
        /// switch and blinking handling match KeyToggle, but turning off here does not check
        /// OutputKeyToggleRelease.
        /// </summary>
        private async void JoyKeyToggle()
        {
            // 起動型以外
            if ((int)clsBELDELIX.INPUTTYPE.Activation != settingPanel.InputType)
            {
                //トグル切り替え
                if (true == bTobiiPanel || true == bMousePanel || true == bBlinkingPanel)
                {
                    await Task.Run(() =>
                    {
                        //トグル切り替え
                        if (true == this.bToggleSwitch)
                        {
                            if (false == this.bToggle)
                            {
                                //1回目
                                this.bToggle = true;
                                PlayForm.SetTogglePanel(true, this);
                                // The input colour shows first and turns to the output colour only
                                // when this call starts the ramp.
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                                if (settingPanel.OutputJoystickAcceleration < settingPanel.OutputJoystickSpeed)
                                {
                                    iAcceleration = (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                                }
                                else
                                {
                                    iAcceleration = settingPanel.OutputJoystickSpeed;
                                }

                                if (false == bAcceleration)
                                {
                                    // 一瞬出力
                                    bAcceleration = true;
                                    JoyAccelerationTimer();
                                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                                }

                            }
                            else
                            {
                                //2回目
                                this.bToggle = false;

                                // ジョイスティック初期化
                                bAcceleration = false;
                                iAcceleration = 0;
                                PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                            }
                            this.bToggleSwitch = false;
                        }
                        //点滅
                        if (true == bBlinkingPanel)
                        {
                            bToggleSwitch = true;
                            if (false == bToggle)
                            {
                                // 外すタイミングは見ない
                                CheckPanelPoint();
                            }
                            if (false == settingPanel.InputBlinkingLockKeep)
                            {
                                bBlinkingPanel = false;
                            }
                        }
                    });
                }
                else
                {
                    //トグル切り替え
                    bToggleSwitch = true;
                    if (false == bToggle)
                    {
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                    }
                }
            }
            else
            {
                // 起動型
                if (true == bActivationStatus)
                {
                    await Task.Run(() =>
                    {
                        //トグル切り替え
                        if (true == this.bToggleSwitch)
                        {
                            if (false == this.bToggle)
                            {
                                //1回目
                                this.bToggle = true;
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                                if (settingPanel.OutputJoystickAcceleration < settingPanel.OutputJoystickSpeed)
                                {
                                    iAcceleration = (int)(settingPanel.OutputJoystickSpeed * (settingPanel.OutputJoystickAcceleration / 100.0));
                                }
                                else
                                {
                                    iAcceleration = settingPanel.OutputJoystickSpeed;
                                }

                                if (false == bAcceleration)
                                {
                                    // 一瞬出力
                                    bAcceleration = true;
                                    JoyAccelerationTimer();
                                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorOutput);
                                }
                            }
                            else
                            {
                                //2回目
                                this.bToggle = false;

                                // ジョイスティック初期化
                                bAcceleration = false;
                                iAcceleration = 0;
                                PlayForm.writeData(JoyXIndex, JoyXNeutral, JoyYIndex, JoyYNeutral);
                                this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorInput);
                            }
                            this.bToggleSwitch = false;
                            if (false == bToggle)
                            {
                                // 外すタイミングは見ない
                                CheckPanelPoint();
                            }
                            if (false == settingPanel.InputActivationLockKeep)
                            {
                                ActivationClear();
                            }
                        }
                    });
                }
                else
                {
                    bToggleSwitch = true;
                    PlayForm.SetTogglePanel(true, this);
                }
            }
        }

        /// <summary>
        /// Restores the background after an output ends, only when neither the gaze point nor the
        /// cursor is on the panel; it does nothing while monitoring is off or the set is stopped,
        /// and any exception is ignored.
        /// </summary>
        private void CheckPanelPoint()
        {
            // パネル状態監視が無効になっていたら処理を抜ける
            if (false == PlayForm.bPanelTimer)
            {
                return;
            }

            // 停止状態もここで終わり
            if (true == PlayForm.bPlayStop[PanelSetNo - 1])
            {
                return;
            }

            try
            {
                // パネルからマウスが離れているか判断を行う
                Point ptx = this.PointToClient(Program.TobiiPoint);
                Point pty = this.PointToClient(Cursor.Position);
                if (false == this.ClientRectangle.Contains(ptx))
                {
                    // 視線で起動したパネル外
                    if (false == this.ClientRectangle.Contains(pty))
                    {
                        // マウスで起動したパネル外
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(settingPanel.PanelColorBack);
                    }
                }
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Sleeps in 100 ms steps and returns early when the set is stopped, so it waits up to tm
        /// rounded up to 100 ms, and at least 100 ms even for 0: 250 sleeps 300.
        /// </summary>
        private void TaskSleep(int tm)
        {
            int i = 0;
            do
            {
                System.Threading.Thread.Sleep(100);
                i = i + 100;

                // 途中で停止されたら処理を抜ける
                if (true == PlayForm.bPlayStop[PanelSetNo - 1])
                {
                    break;
                }
            } while (tm > i);
        }

        /// <summary>
        /// Edit mode: Ctrl-click adds the panel to the move group or removes it; a plain click that
        /// does not end a drag empties the group.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            // 編集モードはWINでパネルを動かす
            if (true != bPlayMode)
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if ( true == bMove)
                    {
                        bMove = false;
                        for (int i = 0; i < PlayForm.MovePanel.Count; i++)
                        {
                            if (PlayForm.MovePanel[i] == this)
                            {
                                PlayForm.MovePanel.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    else
                    {
                        bMove = true;
                        PlayForm.MovePanel.Add(this);
                    }
                }
                else
                {
                    // Click is raised before MouseUp, so isDraggable still reports a drag that
                    // just ended, and the group survives it.
                    if (false == isDraggable)
                    {
                        // Controlキーが押されていない場合は解除する
                        foreach (PlayPanelForm f in PlayForm.MovePanel)
                        {
                            f.bMove = false;
                        }
                        PlayForm.MovePanel.Clear();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the modal settings dialog. InitPanelEvent reapplies clsBELDELIX.PStyle to the form
        /// and squares round joystick panels. After the dialog the indicator labels are rebuilt
        /// from settingPanel.
        /// </summary>
        private void lblName_DoubleClick(object sender, EventArgs e)
        {
            // 編集モード
            if (true != bPlayMode)
            {
                // Set for the graphics timer while the modal dialog runs; ShowDialog returns only
                // when the dialog closes.
                bEditMode = true;

                // 編集モードはピック情報表示中だったら切り替える
                if (IntPtr.Zero != menuHandle)
                {
                    WinAPI.SendMessage(menuHandle, WM_MENU_PANEL_EDIT, 0, 0);
                }

                // 設定画面(初期化処理を登録する)
                EventHandler initPanel = (_sender, _e) =>
                {
                    try
                    {
                        lblName.Text = clsBELDELIX.PStyle.Name;
                        lblName.Font = new Font(lblName.Font.FontFamily, clsBELDELIX.PStyle.FontSize);
                        lblName.ForeColor = System.Drawing.ColorTranslator.FromHtml(clsBELDELIX.PStyle.FontColor);
                        this.BackColor = System.Drawing.ColorTranslator.FromHtml(clsBELDELIX.PStyle.ColorBack);
                        this.Opacity = (100 - clsBELDELIX.PStyle.Transparency) / 100.0;
                        this.Location = new Point(clsBELDELIX.PStyle.PosX, clsBELDELIX.PStyle.PosY);
                        this.Size = new Size(clsBELDELIX.PStyle.Width, clsBELDELIX.PStyle.Height);
                        if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection)
                        {
                            if (this.Width > this.Height)
                            {
                                this.Width = this.Height;
                            }
                            else
                            {
                                this.Height = this.Width;
                            }
                        }

                    }
                    catch
                    {
                        // Do nothing
                    }
                    this.Refresh();
                };
                // The handler is removed after the dialog, so each opening adds exactly one.
                settingPanelFm.InitPanelEvent += initPanel;

                // モーダル
                settingPanelFm.ShowDialog();
                settingPanelFm.InitPanelEvent -= initPanel;

                // Squares a round pad again, since the dialog can change the output type or the
                // size.
                if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType && 0 == settingPanel.OutputJoystickDirection)
                {
                    if (this.Width > this.Height)
                    {
                        this.Width = this.Height;
                    }
                    else
                    {
                        this.Height = this.Width;
                    }
                }

                // 動作
                lblOutputKey.Text = "";
                // Same indicator chain as Load and SettingLabel.
                if ((int)clsBELDELIX.OUTPUTTYPE.Key == settingPanel.OutputType)
                {
                    //キーボード
                    if ((int)clsBELDELIX.OUTPUTKEYTYPE.Hold == settingPanel.OutputKeyType)
                    {
                        lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold;
                    }
                    else if ((int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease == settingPanel.OutputKeyType)
                    {
                        lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_PressRelease;
                    }
                    else if ((int)clsBELDELIX.OUTPUTKEYTYPE.Toggle == settingPanel.OutputKeyType)
                    {
                        lblOutputKey.Text = Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_Toggle;
                    }
                }
                else if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == settingPanel.OutputType)
                {
                    //Joystick
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Joystick;
                    if (1 <= settingPanel.OutputJoystickDirection)
                    {
                        if ((int)clsBELDELIX.OUTPUTKEYTYPE.Hold == settingPanel.OutputJoyKeyType)
                        {
                            lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold;
                        }
                        else if ((int)clsBELDELIX.OUTPUTKEYTYPE.PressRelease == settingPanel.OutputJoyKeyType)
                        {
                            lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_PressRelease;
                        }
                        else if ((int)clsBELDELIX.OUTPUTKEYTYPE.Toggle == settingPanel.OutputJoyKeyType)
                        {
                            lblOutputKey.Text += Properties.Resources.LabelOutputKey_Hold + Properties.Resources.LabelOutputKey_Toggle;
                        }
                    }
                }
                else if ((int)clsBELDELIX.OUTPUTTYPE.Change == settingPanel.OutputType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Change;
                }
                else if ((int)clsBELDELIX.OUTPUTTYPE.Stop == settingPanel.OutputType)
                {
                    lblOutputKey.Text = Properties.Resources.LabelOutputKey_Stop;
                }

                // 入力
                lblInput.Text = "";
                if ((int)clsBELDELIX.INPUTTYPE.Look == settingPanel.InputType)
                {
                    // アイトラックインパネ
                    lblInput.Text = Properties.Resources.LabelInputKey_Look;
                }
                else if ((int)clsBELDELIX.INPUTTYPE.Long == settingPanel.InputType)
                {
                    // アイトラックインパネ(注視後)
                    lblInput.Text = Properties.Resources.LabelInputKey_Look + Properties.Resources.LabelInputKey_Long;
                }
                else if ((int)clsBELDELIX.INPUTTYPE.Activation == settingPanel.InputType)
                {
                    // 起動
                    lblInput.Text = Properties.Resources.LabelInputKey_Activation;
                }
                else if ((int)clsBELDELIX.INPUTTYPE.Blinking == settingPanel.InputType)
                {
                    // 点滅
                    lblInput.Text = Properties.Resources.LabelInputKey_Look + Properties.Resources.LabelInputKey_Blinking;
                }

                bEditMode = false;
            }
        }

        /// <summary>
        /// Records the press point for the drag threshold and move steps; play mode ignores
        /// dragging.
        /// </summary>
        private void lblName_MouseDown(object sender, MouseEventArgs e)
        {
            if (!bPlayMode)
            {
                isMouseDown = true;

                DraggPT.X = e.X;
                DraggPT.Y = e.Y;
            }
        }
        private void lblName_MouseUp(object sender, MouseEventArgs e)
        {
            if (!bPlayMode)
            {
                isDraggable = false;
                isMouseDown = false;
            }
        }
        private void lblName_MouseMove(object sender, MouseEventArgs e)
        {
            //編集モード
            if (true != bPlayMode)
            {
                if (false == isMouseDown)
                {
                    return;
                }

                // Controlキーが押されている場合は処理しない
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    return;
                }

                // With an empty group only this panel moves; otherwise every panel in
                // PlayForm.MovePanel moves by the same step, whether or not this one belongs to
                // it.
                if (true == isDraggable)
                {
                    // フォームの位置を移動する
                    bSave = false;

                    if (1 > PlayForm.MovePanel.Count)
                    {
                        this.Left += e.X - DraggPT.X;
                        this.Top += e.Y - DraggPT.Y;
                    }
                    else
                    {
                        foreach (PlayPanelForm f in PlayForm.MovePanel)
                        {
                            f.Left = f.Left + (e.X - DraggPT.X);
                            f.Top = f.Top + (e.Y - DraggPT.Y);
                        }
                    }
                }
                else
                {
                    //フォームのドラッグを開始してよいか判断する
                    int x = e.X - DraggPT.X;
                    int y = e.Y - DraggPT.Y;
                    //10ピクセル動いたら
                    if (Math.Abs(x) >= 10 || Math.Abs(y) >= 10)
                    {
                        isDraggable = true;

                        // 編集モードはピック情報表示中だったら切り替える
                        if (IntPtr.Zero != menuHandle)
                        {
                            WinAPI.SendMessage(menuHandle, WM_MENU_PANEL_EDIT, 0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edit mode only: sets bClose and closes, which raises FormClosed and stops the timers.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            // 編集モード
            if (true != bPlayMode)
            {
                // 編集モードはピック情報表示中だったら切り替える
                if (IntPtr.Zero != menuHandle)
                {
                    WinAPI.SendMessage(menuHandle, WM_MENU_PANEL_EDIT, 0, 0);
                }
                bClose = true;
                this.Close();
            }
        }
        /// <summary>
        /// Stores a clone of settingPanel for the edit menu and notifies it; without menuHandle
        /// nothing is copied.
        /// </summary>
        private void lblCopy_Click(object sender, EventArgs e)
        {
            // 編集モード
            if (true != bPlayMode)
            {
                // パネルのコピーを編集メニューへ通知する
                if (IntPtr.Zero != menuHandle)
                {
                    EditMenuForm.settingCopyPanel = settingPanel.Clone<PanelSettings>();
                    WinAPI.SendMessage(menuHandle, WM_MENU_PANEL_COPY, 0, 0);
                }
            }
        }
    }
}
