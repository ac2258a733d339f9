/*
 * Runs a borderless, always-on-top edit menu that loads, rescales, saves and deletes the floating
 * panel windows of one profile's three panel sets. Panels live in ppFm, where the row is the
 * panel-set number minus one and pnlCount is the next free slot in that row. ShowPanelset fills
 * the current row from the saved folder, a template folder or the system templates, and
 * ClosePanelset empties it. SaveProfile writes the screen size used by each set, and SavePanel
 * writes or deletes each panel's file. Panels report edits and copy requests to WndProc through
 * window messages, and dragging any button more than ten pixels moves the menu instead of
 * clicking.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace BELDELIX
{
    // 編集メニューフォーム
    public class EditMenuForm : Form
    {
        /// <summary>
        /// Designer container; Dispose releases the tooltip through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BELDELIXButton btnAdd;
        private BELDELIXButton btnAddPanelset;
        private BELDELIXButton btnTest;
        private BELDELIXButton btnSave;
        private BELDELIXButton btnSetting;
        private BELDELIXButton btnExit;
        private ToolTip toolTip1;
        /// <summary>
        /// Public switch read by FormClosing, where it picks the message text and which panel of
        /// the dialog is shown, and by btnTest_Click, where true closes the menu instead of
        /// starting a test play.
        /// </summary>
        public bool bStop;
        /// <summary>
        /// Cleared by WndProc when a panel reports an edit and set again by the first undo after
        /// that edit; btnUndo_Click uses it to decide whether to step back one entry or two.
        /// </summary>
        private bool b_redoSave;
        /// <summary>
        /// Current index into undoEdit. ClosePanelset resets it to 0 unless a test play is running.
        /// </summary>
        private int undoCount;
        /// <summary>
        /// Upper bound for redo: btnRedo_Click moves forward only while undoCount + 1 is below this
        /// value.
        /// </summary>
        private int undoMax;
        /// <summary>
        /// True between MouseDown and MouseUp on any menu button; btnMouseMove ignores movement
        /// while it is false.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Set once the pointer has moved 10 pixels with the button held. Every click handler
        /// returns early while it is set, so a drag never also triggers the button's action.
        /// </summary>
        private bool isDraggable;
        /// <summary>
        /// Point where the button was pressed, in that button's client coordinates; drag offsets
        /// are measured from it.
        /// </summary>
        private Point DraggPT;
        /// <summary>
        /// True while the test PlayForm dialog is open; it stops ClosePanelset from resetting the
        /// undo counters.
        /// </summary>
        private bool bTestPlay;
        /// <summary>
        /// Set in FormClosed; the topmost timer disables itself when it sees this flag.
        /// </summary>
        private bool bClose;
        /// <summary>
        /// True while this form creates or changes panels itself, so the edit messages those panels
        /// send do not count as user edits in WndProc.
        /// </summary>
        private bool bNotUndo;
        /// <summary>
        /// Panel set being edited, 1 to 3; every ppFm access uses CurrentPanelSet - 1 as the row.
        /// </summary>
        private int CurrentPanelSet = 1;
        /// <summary>
        /// Number of slots used in the current row and the index where the next new panel goes.
        /// ClosePanelset also uses it as the column bound for all three rows.
        /// </summary>
        private int pnlCount;
        /// <summary>
        /// Fires every 100 ms to push the menu back to the top of the z-order; created in
        /// EditMenuForm_Load.
        /// </summary>
        private Timer timerCreateBarForm;
        /// <summary>
        /// Name of the current set, built as "PanelSet" plus the set number; new panels get it as
        /// their set name.
        /// </summary>
        public string PanelSetName;
        public string ProfileName;
        /// <summary>
        /// Three rows, one per panel set, each holding up to Program.pnlMAX panel windows; a null
        /// slot has no panel.
        /// </summary>
        private PlayPanelForm[,] ppFm = new PlayPanelForm[3, Program.pnlMAX];
        /// <summary>
        /// In-memory copy of the profile file. Several handlers reload it from disk before changing
        /// and saving it.
        /// </summary>
        private ProfileSettings settingProfile = new ProfileSettings();
        /// <summary>
        /// Static, so one copied panel is shared by every instance of this form. WndProc's
        /// WM_MENU_PANEL_COPY handler reads it.
        /// </summary>
        public static PanelSettings settingCopyPanel = new PanelSettings();
        /// <summary>
        /// One undo entry: settings for every slot of every row, where a null element means that
        /// slot had no panel.
        /// </summary>
        private struct UNDOEDIT
        {
            public PanelSettings[,] settingPanel;
        }
        /// <summary>
        /// Ten undo entries; their inner arrays are allocated in EditMenuForm_Load, so undo and
        /// redo need Load to have run.
        /// </summary>
        private UNDOEDIT[] undoEdit = new UNDOEDIT[10];

       
        /// <summary>
        /// Takes the profile name from the shared clsBELDELIX.ProfileType at construction, so that
        /// value must be set before the form is created.
        /// </summary>
        public EditMenuForm()
        {
            this.InitializeComponent();
            this.ProfileName = clsBELDELIX.ProfileType.ProfileName;
        }

        // システム提供パネル作成
        private void createSystemPanel()
        {
            // Builds one unsaved panel per file in the platform's template folder, appending at
            // pnlCount in the current row. Platform value 2 picks the PC folder and any other
            // value picks the other folder. A missing folder adds nothing, and any exception ends
            // the loop silently with the panels already shown left in place.
            try
            {
                string tmpDir = null;
                if (2 == clsBELDELIX.ProfileType.Platform)
                {
                    tmpDir = Application.StartupPath + "\\Template\\PC";
                }
                else
                {
                    tmpDir = Application.StartupPath + "\\Template\\Switch";
                }
                if (Directory.Exists(tmpDir))
                {
                    // Receives each template file's settings through the ref load below.
                    PanelSettings settingPanel = new PanelSettings();

                    foreach (string strFileName in Directory.EnumerateFiles(tmpDir, "*", SearchOption.TopDirectoryOnly))
                    {
                        // The panel key is the current time to the millisecond (17 digits); the
                        // one-millisecond sleep before reading the clock spaces consecutive keys
                        // apart.
                        System.Threading.Thread.Sleep(1);
                        DateTime dtm1 = DateTime.Now;
                        string strDt1 = dtm1.ToString("yyyyMMddHHmmssfff");

                        // The new panel is marked unsaved so SavePanel writes it, and menuHandle
                        // lets it post its edit and copy messages back to this form's WndProc.
                        this.ppFm[CurrentPanelSet - 1, pnlCount] = new PlayPanelForm(this.ProfileName, CurrentPanelSet, PanelSetName, strDt1, false);
                        clsSettings.LoadFromXmlTmplate<PanelSettings>(ref settingPanel, strFileName);
                        this.ppFm[CurrentPanelSet - 1, pnlCount].settingInitialPanel = settingPanel;
                        this.ppFm[CurrentPanelSet - 1, pnlCount].bSave = false;
                        this.ppFm[CurrentPanelSet - 1, pnlCount].menuHandle = this.Handle;
                        this.ppFm[CurrentPanelSet - 1, pnlCount].Show();
                        this.pnlCount++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // パネルセット表示
        private void ShowPanelset(int val)
        {
            // フォームカウンタ初期化
            this.pnlCount = 0;

            // パネルセット保持
            this.CurrentPanelSet = val;
            // For example, val 2 gives "PanelSet2"; this name is passed to every panel created
            // below.
            this.PanelSetName = "PanelSet" + this.CurrentPanelSet.ToString();

            // 画面スケール比取得
            int ScreenScalingWidth = 0;
            // Picks the screen size stored for this set by SaveProfile. A set number outside 1 to
            // 3 leaves both values at 0.
            int ScreenScalingHeight = 0;
            if (1 == this.CurrentPanelSet)
            {
                ScreenScalingWidth = settingProfile.ScreenScalingWidth1;
                ScreenScalingHeight = settingProfile.ScreenScalingHeight1;
            }
            else if (2 == this.CurrentPanelSet)
            {
                ScreenScalingWidth = settingProfile.ScreenScalingWidth2;
                ScreenScalingHeight = settingProfile.ScreenScalingHeight2;
            }
            else if (3 == this.CurrentPanelSet)
            {
                ScreenScalingWidth = settingProfile.ScreenScalingWidth3;
                ScreenScalingHeight = settingProfile.ScreenScalingHeight3;
            }
            // Set when the panels must be rescaled from the stored screen size to the current one.
            bool bCalc = false;

            // 画面サイズ取得
            int dpi = 0;
            int width = 0;
            int height = 0;
            int workingWidth = 0;
            int workingHeight = 0;
            // Fills dpi, full size and working-area size by reference.
            Program.GetScreenBound(ref dpi, ref width, ref height, ref workingWidth, ref workingHeight);
            // Records the profile's version in Program before any panel is created.
            Program.ProfileAppVersion = settingProfile.AppVersion;

            // Compares the same pair SaveProfile stores, working width and full height. Because &&
            // binds tighter than ||, a change in either one triggers the prompt, and only answer 2
            // turns on rescaling. Zero current values skip the prompt.
            if (0 != ScreenScalingWidth && 0 != ScreenScalingHeight)
            {
                if ((1 <= workingWidth) && (workingWidth != ScreenScalingWidth) ||
                    (1 <= height) && (height != ScreenScalingHeight))
                {
                    MessageForm message = new MessageForm();
                    messageDiplayScale messageDiplay = Activator.CreateInstance(typeof(messageDiplayScale)) as messageDiplayScale;
                    message.LoadForm(messageDiplay);
                    message.ShowDialog();
                    if (MessageForm.Result == 2)
                    {
                        bCalc = true;
                    }
                }
            }
            // A set with no stored size treats the current screen as its base, so any later
            // rescale uses a factor of 1.
            if((0 == ScreenScalingWidth) && (0 == ScreenScalingHeight)){
                ScreenScalingWidth = workingWidth;
                ScreenScalingHeight = height;
            }

            bool bSet = false;
            // Suppresses undo tracking while panels are created and resized, because each change
            // makes the panel send an edit message.
            this.bNotUndo = true;

            // With no template folder pending, the set is loaded from the profile's saved folder
            // under the user's application data; otherwise it is built from templates.
            if (null == clsBELDELIX.ProfileType.TmplateDir)
            {
                // パネル作成開始
                string relativePath = "\\" + this.ProfileName + "\\PanelSet" + this.CurrentPanelSet.ToString();
                // Example result: ...\ApplicationData\...\<product>\<profile>\PanelSet2.
                string strPath = Path.Combine(
                    @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + relativePath
                    ); ;
                // ディレクトリ毎にパネルを作成
                try
                {
                    // A set with no saved folder gets the system panels, which are laid out for
                    // the template base size. bCalc scales them to this screen and bSet saves them
                    // at once.
                    if (!Directory.Exists(strPath))
                    {
                        // Defaultパネル作成
                        this.createSystemPanel();

                        // 解像度指定
                        bCalc = true;
                        ScreenScalingWidth = Program.TemplateBaseWidth;
                        ScreenScalingHeight = Program.TemplateBaseHeight;
                        bSet = true;
                    }
                    else
                    {
                        // Every file in the folder and its subfolders becomes one panel, keyed by
                        // its file name without the extension, so the panel loads its own file.
                        foreach (string strFileName in Directory.EnumerateFiles(strPath, "*", SearchOption.AllDirectories))
                        {
                            string strPanelKey = Path.GetFileNameWithoutExtension(strFileName);
                            this.ppFm[CurrentPanelSet - 1, pnlCount] = new PlayPanelForm(this.ProfileName, CurrentPanelSet, PanelSetName, strPanelKey, false);
                            this.ppFm[CurrentPanelSet - 1, pnlCount].menuHandle = this.Handle;
                            this.ppFm[CurrentPanelSet - 1, pnlCount].Show();
                            // Load's resize to the stored size marks the panel unsaved; it matches its file.
                            this.ppFm[CurrentPanelSet - 1, pnlCount].bSave = true;
                            this.pnlCount++;
                        }
                    }
                }
                catch(Exception)
                {
                    // On failure undo tracking is turned back on and the method returns before any
                    // rescale or save.
                    this.bNotUndo = false;
                    return;
                }
            }
            else
            {
                // テンプレートパネル作成開始
                string tmpDir;

                // テンプレートパネル作成
                try
                {
                    // The pending template folder is cleared before use, so later ShowPanelset
                    // calls go back to the saved folder.
                    tmpDir = clsBELDELIX.ProfileType.TmplateDir;
                    clsBELDELIX.ProfileType.TmplateDir = null;
                    // System panels come first, and the chosen template's files are appended after
                    // them in the same row.
                    this.createSystemPanel();

                    // 解像度指定
                    bCalc = true;
                    ScreenScalingWidth = Program.TemplateBaseWidth;
                    ScreenScalingHeight = Program.TemplateBaseHeight;

                    // Only an existing template folder sets bSet; without it the system panels are
                    // still created and rescaled but not saved here.
                    if (Directory.Exists(tmpDir))
                    {
                        // Each template file gives its own fresh settings object to a new unsaved
                        // panel with a time-based key.
                        foreach (string strFileName in Directory.EnumerateFiles(tmpDir, "*", SearchOption.AllDirectories))
                        {
                            PanelSettings settingPanel = new PanelSettings();
                            clsSettings.LoadFromXmlTmplate<PanelSettings>(ref settingPanel, strFileName);


                            System.Threading.Thread.Sleep(1);
                            DateTime dtm1 = DateTime.Now;
                            string strDt1 = dtm1.ToString("yyyyMMddHHmmssfff");

                            this.ppFm[CurrentPanelSet - 1, pnlCount] = new PlayPanelForm(this.ProfileName, CurrentPanelSet, PanelSetName, strDt1, false);
                            this.ppFm[CurrentPanelSet - 1, pnlCount].settingInitialPanel = settingPanel;
                            this.ppFm[CurrentPanelSet - 1, pnlCount].bSave = false;
                            this.ppFm[CurrentPanelSet - 1, pnlCount].menuHandle = this.Handle;
                            this.ppFm[CurrentPanelSet - 1, pnlCount].Show();
                            this.pnlCount++;
                        }
                        bSet = true;
                    }
                }
                catch (Exception)
                {
                    // Returns before rescaling and saving.
                    return;
                }
            }


            // パネルセットサイズ変更
            if (bCalc)
            {
                // Scales position and size by current over stored size. For example, stored 1920 x
                // 1080 and current 1280 x 720 give 2/3: a panel at Left 600, Width 300 becomes
                // Left 400, Width 200. Casting to int truncates.
                for (int ii = 0; ii < this.pnlCount; ii++)
                {
                    this.ppFm[CurrentPanelSet - 1, ii].Left = (int)((double)this.ppFm[CurrentPanelSet - 1, ii].Left * ((double)workingWidth / (double)ScreenScalingWidth));
                    this.ppFm[CurrentPanelSet - 1, ii].Top = (int)((double)this.ppFm[CurrentPanelSet - 1, ii].Top * ((double)height / (double)ScreenScalingHeight));
                    this.ppFm[CurrentPanelSet - 1, ii].Width = (int)((double)this.ppFm[CurrentPanelSet - 1, ii].Width * ((double)workingWidth / (double)ScreenScalingWidth));
                    this.ppFm[CurrentPanelSet - 1, ii].Height = (int)((double)this.ppFm[CurrentPanelSet - 1, ii].Height * ((double)height / (double)ScreenScalingHeight));

                    // A panel pushed past the right edge is shifted left so its right side sits on
                    // the working width; a panel wider than the screen ends with a negative Left.
                    if (this.ppFm[CurrentPanelSet - 1, ii].Left + this.ppFm[CurrentPanelSet - 1, ii].Width > workingWidth)
                    {
                        this.ppFm[CurrentPanelSet - 1, ii].Left = workingWidth - this.ppFm[CurrentPanelSet - 1, ii].Width;
                    }
                    // The same clamp vertically, against the full screen height.
                    if (this.ppFm[CurrentPanelSet - 1, ii].Top + this.ppFm[CurrentPanelSet - 1, ii].Height > height)
                    {
                        this.ppFm[CurrentPanelSet - 1, ii].Top = height - this.ppFm[CurrentPanelSet - 1, ii].Height;
                    }
                    // Rescaled panels differ from their files, so they are marked unsaved.
                    this.ppFm[CurrentPanelSet - 1, ii].bSave = false;
                }
            }
            // プロファイル、スクリーン、セットパネル保存(追加)
            if (bSet)
            {
                // Saves the profile first, so the new screen size and the set name are stored
                // along with the panels.
                SaveProfile();
                SavePanel();
            }

            bNotUndo = false;
        }

        // パネルセットクローズ
        private void ClosePanelset()
        {
            // Closes, disposes and clears every slot up to pnlCount in all three rows, then resets
            // the count so the next ShowPanelset starts at slot 0.
            for (int ii = 0; ii < 3; ii++)
            {
                for (int jj = 0; jj < this.pnlCount; jj++)
                {
                    if (null != this.ppFm[ii, jj])
                    {
                        this.ppFm[ii, jj].Close();
                        this.ppFm[ii, jj].Dispose();
                        this.ppFm[ii, jj] = null;
                    }
                }
            }
            this.pnlCount = 0;
            // During a test play the undo position is kept.
            if (!this.bTestPlay)
            {
                this.undoCount = 0;
                this.undoMax = 0;
            }
        }

        // プロファイル設定保存
        private void SaveProfile()
        {
            // Writes this set's screen size and name into the profile file. A null path from
            // clsSettings means nothing is saved.
            string relativePath = "\\" + this.ProfileName;
            string strPath = clsSettings.GetSettingPath(relativePath, this.ProfileName, true);

            if (null == strPath)
            {
                return;
            }

            // 画面サイズ取得
            int dpi = 0;
            int width = 0;
            int height = 0;
            int workingWidth = 0;
            int workingHeight = 0;
            // Current screen values; the width stored is the working-area width but the height is
            // the full height, matching what ShowPanelset compares.
            Program.GetScreenBound(ref dpi, ref width, ref height, ref workingWidth, ref workingHeight);

            // プロファイル設定値取得
            clsSettings.LoadFromXmlFile<ProfileSettings>(ref this.settingProfile, relativePath, this.ProfileName);

            // 設定ファイルバージョン更新
            this.settingProfile.AppVersion = Application.ProductVersion;
            // A scaling factor of 1.25 is stored as 125. The set name written here marks the slot
            // as used, which the create and copy paths count.
            if (1 == this.CurrentPanelSet)
            {
                settingProfile.PanelSet1 = "PanelSet1";
                settingProfile.ScreenScalingWidth1 = workingWidth;
                settingProfile.ScreenScalingHeight1 = height;
                settingProfile.ScreenScalingFactor1 = (int)(Program.GetScalingFactor() * 100);
            }
            else if (2 == this.CurrentPanelSet)
            {
                settingProfile.PanelSet2 = "PanelSet2";
                settingProfile.ScreenScalingWidth2 = workingWidth;
                settingProfile.ScreenScalingHeight2 = height;
                settingProfile.ScreenScalingFactor2 = (int)(Program.GetScalingFactor() * 100);
            }
            else if (3 == this.CurrentPanelSet)
            {
                settingProfile.PanelSet3 = "PanelSet3";
                settingProfile.ScreenScalingWidth3 = workingWidth;
                settingProfile.ScreenScalingHeight3 = height;
                settingProfile.ScreenScalingFactor3 = (int)(Program.GetScalingFactor() * 100);
            }
            clsSettings.SaveToXmlFile<ProfileSettings>(this.settingProfile, relativePath, this.ProfileName);

        }

        // パネル保存
        private void SavePanel()
        {
            // Writes every panel of the current row, or deletes its file when the panel was
            // removed.
            string relativePath = "\\" + this.ProfileName + "\\PanelSet" + this.CurrentPanelSet.ToString();
            clsSettings.GetSettingPath(relativePath, "", true);

            // Walks only the current row up to pnlCount; panels in other rows are not saved here.
            for (int ii = 0; ii < this.pnlCount; ii++)
            {
                // 削除設定されている場合
                if (this.ppFm[CurrentPanelSet - 1, ii].bClose)
                {
                    string strPanelPath = clsSettings.GetSettingPath(relativePath, this.ppFm[CurrentPanelSet - 1, ii].FileName, false);
                    if (File.Exists(strPanelPath))
                    {
                        File.Delete(strPanelPath);
                    }
                }
                // パネルがnullではない場合にパネルを保存
                else if (null != this.ppFm[CurrentPanelSet - 1, ii])
                {
                    // Each live panel writes its own file through its own SavePanel.
                    this.ppFm[CurrentPanelSet - 1, ii].SavePanel();
                }
            }
        }

        // 保存チェック
        private bool CheckSaved()
        {
            // True when every live, not-closed panel in the current row is saved; an empty row
            // counts as saved. Stops at the first unsaved panel.
            bool bRet = true;
            for (int ii = 0; ii < this.pnlCount; ii++)
            {
                if (null != this.ppFm[CurrentPanelSet - 1, ii] &&
                    !this.ppFm[CurrentPanelSet - 1, ii].bSave &&
                    !this.ppFm[CurrentPanelSet - 1, ii].bClose )
                {
                    bRet = false;
                    break;
                }
            }
            return bRet;
        }

        private void EditMenuForm_Load(object sender, EventArgs e)
        {
            // Uses the application-wide opacity only when that option is enabled; otherwise the
            // menu is fully opaque.
            this.Opacity = 1;
            if (Program.settingApp.chkOpacity)
            {
                this.Opacity = Program.Opacity;
            }
            this.bClose = false;

            // ロード中非表示
            this.Location = new Point((int)(Program.DpiW * 0.6), (int)(Program.DpiH * 0.6));

            // Allocates each undo entry's settings grid, the same shape as ppFm.
            for (int ii = 0; ii < 10; ii++)
            {
                this.undoEdit[ii].settingPanel = new PanelSettings[3, Program.pnlMAX];
            }

            
            // プロファイル読込
            string relativePath = "\\" + this.ProfileName;
            // A null profile path skips loading, so no panel set is shown.
            string strPath = clsSettings.GetSettingPath(relativePath, this.ProfileName, true);
            if (null != strPath)
            {
                // After the queued call below is posted, the profile's platform is copied into the
                // shared profile type. This runs before the call does, so createSystemPanel picks
                // this profile's template folder.
                clsSettings.LoadFromXmlFile<ProfileSettings>(ref this.settingProfile, relativePath, this.ProfileName);
                // 基準パネル設定
                // Made once the message loop runs: Mono disables the windows already open when a
                // modal loop starts, which would leave these panels dead under ShowDialog.
                this.BeginInvoke(new Action(() => this.ShowPanelset(this.settingProfile.BasePanelSet)));

                // プラットフォーム取得
                clsBELDELIX.ProfileType.Platform = this.settingProfile.Platform;
            }

            // With WS_EX_NOACTIVATE set, clicking the menu does not take focus from the window
            // underneath.
            if (Program.settingApp.AppNoActive)
            {
                // プログラムを非フォーカス対象に
                WinAPI.SetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE, WinAPI.GetWindowLong(this.Handle, WinAPI.GWL.EXSTYLE) | WinAPI.WS_EX_NOACTIVATE);
            }

            // The menu re-asserts topmost every 100 ms.
            this.timerCreateBarForm = new System.Windows.Forms.Timer();
            this.timerCreateBarForm.Interval = 100;
            this.timerCreateBarForm.Enabled = true;

            // タイマーイベント
            timerCreateBarForm.Tick += new EventHandler(
                (_s, _e) =>
                {
                    // BELDELIX.exeを最前面にする。
                    if (this.bClose)
                    {
                        // Once the form has closed, the timer turns itself off on its next tick.
                        this.timerCreateBarForm.Enabled = false;
                        return;
                    }
                    // Skipped while the panel settings form or the panel-set popup is open, so
                    // those windows stay above the menu.
                    if (!SettingPanelForm.bOpen && !EditPopMenuForm.bContextMenuOpen)
                    {
                        // -1 is the Win32 topmost insert position; the flags keep size and
                        // position unchanged and do not activate the window.
                        WinAPI.SetWindowPos(this.Handle, -1, 0, 0, 0, 0,
                            (uint)(WinAPI.eSetWindowPosFlag.SWP_SHOWWINDOW | WinAPI.eSetWindowPosFlag.SWP_NOSIZE | WinAPI.eSetWindowPosFlag.SWP_NOMOVE
                                | WinAPI.eSetWindowPosFlag.SWP_NOACTIVATE | WinAPI.eSetWindowPosFlag.SWP_NOSENDCHANGING));
                    }
                }
            );
        }

        /// <summary>
        /// Runs only when a panel is unsaved. The dialog gives four answers: 1 saves and closes, 2
        /// saves under a new name, 3 closes without saving after a confirmation, and 4 cancels. Any
        /// other answer lets the close go ahead.
        /// </summary>
        private void EditMenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(!CheckSaved())
            {
                // Shares the current name with the name dialog used by "save as".
                clsBELDELIX.ProfileType.ProfileName = this.ProfileName;
                string str_profileName = String.Format(Properties.Resources.ProfileNameBlaket, this.ProfileName);

                MessageForm message = new MessageForm();
                messageProfileExit messageProfile = new messageProfileExit();
                // bStop selects the message text and which button panel the dialog shows.
                if (this.bStop)
                {
                    messageProfile.lblMsg_Text = String.Format(Properties.Resources.Text_EditMenuClose1, str_profileName);
                    messageProfile.pnl1_Visible = false;
                    messageProfile.pnl2_Visible = true;
                }
                else
                {
                    messageProfile.lblMsg_Text = String.Format(Properties.Resources.Text_EditMenuClose2, str_profileName);
                    messageProfile.pnl1_Visible = true;
                    messageProfile.pnl2_Visible = false;
                }
                message.LoadForm(messageProfile);
                message.ShowDialog();
                // Saves everything and lets the form close.
                if (1 == MessageForm.Result)
                {
                    // 編集画面終了(保存する)
                    SaveProfile();
                    SavePanel();
                    return;
                }
                else if (2 == MessageForm.Result)
                {
                    // 名前を付けて保存
                    ProfileForm frProfile = new ProfileForm();

                    // Sets the shared flags the name-only profile dialog reads.
                    clsBELDELIX.ProfileType.NewFlg = false;
                    clsBELDELIX.ProfileType.RenameFlg = true;
                    clsBELDELIX.ProfileType.Platform = settingProfile.Platform;
                    frProfile.isNameOnly = true;
                    profileInputName messageName = Activator.CreateInstance(typeof(profileInputName)) as profileInputName;
                    frProfile.LoadForm(messageName);
                    frProfile.ShowDialog();
                    // Result 0 means the name dialog was cancelled, so the form stays open.
                    if (0 == ProfileForm.Result)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // 保存できるまでは閉じない
                    e.Cancel = true;
                    try
                    {
                        // Copies the whole profile folder to a folder with the new name.
                        // Cancelling the copy dialogs throws, which shows the error message and
                        // keeps the form open.
                        string sourceDirName = Path.Combine(
                            @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + this.ProfileName
                        );
                        string destinationDirName = Path.Combine(
                            @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + clsBELDELIX.ProfileType.ProfileName
                        );
                        // ディレクトリを丸ごとコピー
                        if (Directory.Exists(sourceDirName))
                        {
                            // ディレクトリ名をリネーム
                            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(sourceDirName, destinationDirName, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);

                            // プロファイル名の削除、プロファイル名を再設定
                            string relativePath = "\\" + clsBELDELIX.ProfileType.ProfileName;
                            // The copied profile settings file still has the old name; it is
                            // renamed to the new one inside the new folder.
                            sourceDirName = clsSettings.GetSettingPath(relativePath, this.ProfileName, true);
                            if (null == sourceDirName)
                            {
                                return;
                            }
                            destinationDirName = clsSettings.GetSettingPath(relativePath, clsBELDELIX.ProfileType.ProfileName, true);
                            if (null == destinationDirName)
                            {
                                return;
                            }
                            File.Move(sourceDirName, destinationDirName);

                            // プロファイル名を更新する
                            relativePath = "\\" + clsBELDELIX.ProfileType.ProfileName;
                            string strPath = clsSettings.GetSettingPath(relativePath, clsBELDELIX.ProfileType.ProfileName, true);
                            if (null == strPath)
                            {
                                return;
                            }
                            // Updates the name stored inside the copied settings file.
                            clsSettings.LoadFromXmlFile<ProfileSettings>(ref this.settingProfile, relativePath, clsBELDELIX.ProfileType.ProfileName);
                            this.settingProfile.ProfileName = clsBELDELIX.ProfileType.ProfileName;
                            clsSettings.SaveToXmlFile<ProfileSettings>(this.settingProfile, relativePath, clsBELDELIX.ProfileType.ProfileName);

                        }
                    }
                    catch (Exception)
                    {
                        Program.MessageShow(Properties.Resources.MessageBox_ProfileNotCreate, MessageBoxButtons.OK);
                        return;
                    }
                    // The copy succeeded, so the close can go ahead.
                    e.Cancel = false;

                    // From here the form and every open panel use the new name, so the saves below
                    // write into the copied folder.
                    this.ProfileName = clsBELDELIX.ProfileType.ProfileName;

                    for (int ii = 0; ii < 3; ii++)
                    {
                        for (int jj = 0; jj < this.pnlCount; jj++)
                        {
                            if (null != this.ppFm[ii, jj])
                            {
                                this.ppFm[ii, jj].ProfileName = this.ProfileName;
                            }
                        }
                    }

                    SaveProfile();
                    SavePanel();

                    // Reports the saved name before the form closes.
                    Program.MessageShow(
                        String.Format(Properties.Resources.Text_EditMenuClose3, str_profileName),
                        MessageBoxButtons.OK
                    );
                }
                else if (3 == MessageForm.Result)
                {
                    // 編集画面終了(保存しない)
                    DialogResult result = Program.MessageShow(
                        String.Format(Properties.Resources.Text_EditMenuClose4, str_profileName),
                        MessageBoxButtons.YesNo
                        );
                    // Answering No to the discard confirmation keeps the form open.
                    if (DialogResult.No == result)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (4 == MessageForm.Result)
                {
                    // 編集画面終了をキャンセル
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Stops the topmost timer and closes all panels after the form is gone.
        /// </summary>
        private void EditMenuForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.bClose = true;
            this.ClosePanelset();
        }

        

        /// <summary>
        /// Adds one empty, unsaved panel to the current row at half the Dpi width and height. When
        /// the row already holds Program.pnlMAX panels, the click does nothing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A press that became a drag of the menu is not treated as a click.
            if (this.isDraggable)
            {
                return;
            }

            if (Program.pnlMAX > this.pnlCount)
            {
                // The new panel's own edit messages are not counted as user edits.
                bNotUndo = true;
                // パネル作成開始
                System.Threading.Thread.Sleep(1);
                DateTime dtm1 = DateTime.Now;
                string strDt1 = dtm1.ToString("yyyyMMddHHmmssfff");

                this.ppFm[CurrentPanelSet - 1, pnlCount] = new PlayPanelForm(this.ProfileName, CurrentPanelSet, PanelSetName, strDt1, false);
                this.ppFm[CurrentPanelSet - 1, pnlCount].Location = new Point((int)(Program.DpiW * 0.5), (int)(Program.DpiH * 0.5));
                this.ppFm[CurrentPanelSet - 1, pnlCount].bSave = false;
                this.ppFm[CurrentPanelSet - 1, pnlCount].menuHandle = this.Handle;
                this.ppFm[CurrentPanelSet - 1, pnlCount].Show();
                this.pnlCount++;
                bNotUndo = false;
            }
        }

        /// <summary>
        /// Opens the panel-set popup and carries out the single action it reports. The flags are
        /// checked in order: open a panel's settings, switch set, change the base set, create a
        /// set, copy a set, or delete a set.
        /// </summary>
        private void btnAddPanelset_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }
            // プロファイル読込
            string relativePath = "\\" + this.ProfileName;
            // Reloads the profile so the popup shows the set names currently on disk.
            clsSettings.LoadFromXmlFile<ProfileSettings>(ref this.settingProfile, relativePath, this.ProfileName);



            // The popup receives the panel grid itself.
            EditPopMenuForm menuProfileForm = new EditPopMenuForm(ppFm);
            // Places the popup to the right of the menu, offset by one button width.
            menuProfileForm.LocationPT = new Point(this.Left + btnAdd.Width, this.Top);
            menuProfileForm.PanelSet1 = settingProfile.PanelSet1;
            menuProfileForm.PanelSet2 = settingProfile.PanelSet2;
            menuProfileForm.PanelSet3 = settingProfile.PanelSet3;
            menuProfileForm.BasePanelSet = settingProfile.BasePanelSet;
            menuProfileForm.CurrentPanelSet = CurrentPanelSet;
            menuProfileForm.ShowDialog();
            if (menuProfileForm.isPanelList)
            {
                // PanelChange indexes a panel in the current row.
                this.ppFm[CurrentPanelSet - 1, menuProfileForm.PanelChange].SettingOpen();
            }
            else if (menuProfileForm.isCurrentChange)
            {
                // Switching with unsaved panels asks first. Yes saves, and No abandons the switch
                // instead of discarding the changes.
                if (!this.CheckSaved())
                {
                    DialogResult result = Program.MessageShow(
                        string.Format(Properties.Resources.MessageBox_PanelsetSave, PanelSetName),
                        MessageBoxButtons.YesNo
                        );
                    if (DialogResult.Yes == result)
                    {
                        this.SaveProfile();
                        this.SavePanel();
                    }
                    else
                    {
                        return;
                    }
                }
                this.ClosePanelset();
                this.ShowPanelset(menuProfileForm.CurrentPanelSet);
            }
            else if (menuProfileForm.isBaseChange)
            {
                // A new base set is written to the profile file at once.
                settingProfile.BasePanelSet = menuProfileForm.BasePanelSet;
                clsSettings.SaveToXmlFile<ProfileSettings>(this.settingProfile, relativePath, this.ProfileName);
            }
            else if (menuProfileForm.isCreatePanelSet)
            {
                // Same save prompt as switching. After saving, the popup's names are refreshed
                // because SaveProfile may just have named the current set.
                if (!this.CheckSaved())
                {
                    DialogResult result = Program.MessageShow(
                        string.Format(Properties.Resources.MessageBox_PanelsetSave, PanelSetName),
                        MessageBoxButtons.YesNo
                        );
                    if (DialogResult.Yes == result)
                    {
                        this.SaveProfile();
                        this.SavePanel();

                        menuProfileForm.PanelSet1 = settingProfile.PanelSet1;
                        menuProfileForm.PanelSet2 = settingProfile.PanelSet2;
                        menuProfileForm.PanelSet3 = settingProfile.PanelSet3;
                    }
                    else
                    {
                        return;
                    }
                }
                
                // Counts the used slots from set 1 and stops at the first empty one. For example,
                // set 1 named and set 2 empty give 2; all three named give 4, which is refused
                // below.
                int create_panelsetno = 1;
                if (1 <= menuProfileForm.PanelSet1.Length)
                {
                    create_panelsetno++;
                    if (1 <= menuProfileForm.PanelSet2.Length)
                    {
                        create_panelsetno++;
                        if (1 <= menuProfileForm.PanelSet3.Length)
                        {
                            create_panelsetno++;
                        }
                    }
                }
                // 登録できるパネルセットの最大値
                if (3 < create_panelsetno)
                {
                    Program.MessageShow(
                        Properties.Resources.MessageBox_3PanelsetError,
                        MessageBoxButtons.OK
                    );
                    return;
                }
                // Clears the stored screen size of the new slot in memory, so ShowPanelset does
                // not ask about a scale change for it.
                if(1 == create_panelsetno){
                        settingProfile.ScreenScalingWidth1 = 0;
                        settingProfile.ScreenScalingHeight1 = 0;
                        settingProfile.ScreenScalingFactor1 = 0;
                }else if(2 == create_panelsetno){
                        settingProfile.ScreenScalingWidth2 = 0;
                        settingProfile.ScreenScalingHeight2 = 0;
                        settingProfile.ScreenScalingFactor2 = 0;
                }else if(3 == create_panelsetno){
                        settingProfile.ScreenScalingWidth3 = 0;
                        settingProfile.ScreenScalingHeight3 = 0;
                        settingProfile.ScreenScalingFactor3 = 0;
                }

                // 作成ダイアログを作成する
                ProfileForm frProfile = new ProfileForm();

                // Shares the profile name, flags and platform that the template selection dialog
                // reads.
                clsBELDELIX.ProfileType.ProfileName = this.ProfileName;
                clsBELDELIX.ProfileType.NewFlg = false;
                clsBELDELIX.ProfileType.RenameFlg = false;
                clsBELDELIX.ProfileType.EditFlg = EditType.RenameDelete;
                clsBELDELIX.ProfileType.Platform = this.settingProfile.Platform;

                profileSelectPanel messageSelect = Activator.CreateInstance(typeof(profileSelectPanel)) as profileSelectPanel;
                frProfile.LoadForm(messageSelect);
                frProfile.ShowDialog();
                // A SelectTemplate of 0 or more means a template was chosen. ShowPanelset then
                // takes the template branch if the dialog left a template folder pending, and
                // otherwise loads the saved folder or the system panels.
                if (0 <= clsBELDELIX.ProfileType.SelectTemplate)
                {
                    this.ClosePanelset();
                    this.ShowPanelset(create_panelsetno);
                }
            }
            else if (menuProfileForm.isCopyPanelSet)
            {
                // Copying a set uses the same save prompt and free-slot count as creating one.
                if (!this.CheckSaved())
                {
                    DialogResult result = Program.MessageShow(
                        string.Format(Properties.Resources.MessageBox_PanelsetSave, PanelSetName),
                        MessageBoxButtons.YesNo
                        );
                    if (DialogResult.Yes == result)
                    {
                        this.SaveProfile();
                        this.SavePanel();

                        menuProfileForm.PanelSet1 = settingProfile.PanelSet1;
                        menuProfileForm.PanelSet2 = settingProfile.PanelSet2;
                        menuProfileForm.PanelSet3 = settingProfile.PanelSet3;
                    }
                    else
                    {
                        return;
                    }
                }

                int create_panelsetno = 1;
                if (1 <= menuProfileForm.PanelSet1.Length)
                {
                    create_panelsetno++;
                    if (1 <= menuProfileForm.PanelSet2.Length)
                    {
                        create_panelsetno++;
                        if (1 <= menuProfileForm.PanelSet3.Length)
                        {
                            create_panelsetno++;
                        }
                    }
                }
                // 登録できるパネルセットの最大値
                if (3 < create_panelsetno)
                {
                    Program.MessageShow(
                        Properties.Resources.MessageBox_3PanelsetError,
                        MessageBoxButtons.OK
                    );
                    return;
                }


                if (1 == create_panelsetno)
                {
                    settingProfile.ScreenScalingWidth1 = 0;
                    settingProfile.ScreenScalingHeight1 = 0;
                    settingProfile.ScreenScalingFactor1 = 0;
                }
                else if (2 == create_panelsetno)
                {
                    settingProfile.ScreenScalingWidth2 = 0;
                    settingProfile.ScreenScalingHeight2 = 0;
                    settingProfile.ScreenScalingFactor2 = 0;
                }
                else if (3 == create_panelsetno)
                {
                    settingProfile.ScreenScalingWidth3 = 0;
                    settingProfile.ScreenScalingHeight3 = 0;
                    settingProfile.ScreenScalingFactor3 = 0;
                }

                // The set being edited is the source of the copy.
                string source_name = null;
                if (1 == CurrentPanelSet)
                {
                    source_name = "1";
                }
                else if (2 == CurrentPanelSet)
                {
                    source_name = "2";
                }
                else if (3 == CurrentPanelSet)
                {
                    source_name = "3";
                }
                // Both paths are under the profile's folder, for example PanelSet1 copied to
                // PanelSet2.
                string source_path = Path.Combine(
                    @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + relativePath + "\\PanelSet" + source_name
                );
                string dest_path = Path.Combine(
                    @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + relativePath + "\\PanelSet" + create_panelsetno.ToString()
                );

                try{
                    if (Directory.Exists(source_path))
                    {
                        // Cancelling the copy dialog throws, so the slot is neither named nor
                        // saved.
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(source_path, dest_path, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                        // The message shows the source and destination set numbers.
                        Program.MessageShow(
                            string.Format(Properties.Resources.MessageBox_PanelsetCopy1, source_name, create_panelsetno),
                            MessageBoxButtons.OK
                        );
                    }
                } catch (Exception)
                {
                    // A failed or cancelled copy leaves the profile unchanged.
                    return;
                }

                // The new slot is named and the profile saved even when the source folder did not
                // exist and nothing was copied.
                if (1 == create_panelsetno)
                {
                    settingProfile.PanelSet1 = "PanelSet1";
                }
                else if (2 == create_panelsetno)
                {
                    settingProfile.PanelSet2 = "PanelSet2";
                }
                else if (3 == create_panelsetno)
                {
                    settingProfile.PanelSet3 = "PanelSet3";
                }
                menuProfileForm.PanelSet1 = settingProfile.PanelSet1;
                menuProfileForm.PanelSet2 = settingProfile.PanelSet2;
                menuProfileForm.PanelSet3 = settingProfile.PanelSet3;
                clsSettings.SaveToXmlFile<ProfileSettings>(this.settingProfile, relativePath, this.ProfileName);

                // Opens the copy as the current set.
                this.ClosePanelset();
                this.ShowPanelset(create_panelsetno);
            }
            else if (menuProfileForm.isDeletePanelSet)
            {
                // Deletes the current set's folder after a confirmation, clears its slot in the
                // profile, and then shows the first remaining set.
                string panelsetname = null;
                if (1 == CurrentPanelSet)
                {
                    panelsetname = "PanelSet1";
                }
                else if (2 == CurrentPanelSet)
                {
                    panelsetname = "PanelSet2";
                }
                else if (3 == CurrentPanelSet)
                {
                    panelsetname = "PanelSet3";
                }

                DialogResult result = Program.MessageShow(
                        string.Format(Properties.Resources.MessageBox_PanelsetDelete1, panelsetname),
                        MessageBoxButtons.YesNo
                );
                if (DialogResult.No == result)
                {
                    return;
                }

                string delete_path = Path.Combine(
                    @Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + relativePath + "\\" + panelsetname
                );
                try
                {
                    if (Directory.Exists(delete_path))
                    {
                        // The panels are closed before their folder is deleted.
                        ClosePanelset();
                        Directory.Delete(delete_path, true);
                        Program.MessageShow(
                            string.Format(Properties.Resources.MessageBox_PanelsetDelete2, panelsetname),
                            MessageBoxButtons.OK
                        );
                    }
                }
                catch (Exception)
                {
                    // A failed delete returns before the profile is changed.
                    return;
                }

                // An empty name marks the slot as free, and its stored screen size is cleared.
                if (1 == CurrentPanelSet)
                {
                    settingProfile.PanelSet1 = "";
                    settingProfile.ScreenScalingWidth1 = 0;
                    settingProfile.ScreenScalingHeight1 = 0;
                    settingProfile.ScreenScalingFactor1 = 0;
                }
                else if (2 == CurrentPanelSet)
                {
                    settingProfile.PanelSet2 = "";
                    settingProfile.ScreenScalingWidth2 = 0;
                    settingProfile.ScreenScalingHeight2 = 0;
                    settingProfile.ScreenScalingFactor2 = 0;
                }
                else if (3 == CurrentPanelSet)
                {
                    settingProfile.PanelSet3 = "";
                    settingProfile.ScreenScalingWidth3 = 0;
                    settingProfile.ScreenScalingHeight3 = 0;
                    settingProfile.ScreenScalingFactor3 = 0;
                }



                menuProfileForm.PanelSet1 = settingProfile.PanelSet1;
                menuProfileForm.PanelSet2 = settingProfile.PanelSet2;
                menuProfileForm.PanelSet3 = settingProfile.PanelSet3;

                // Finds the first named slot. For example, deleting set 1 while set 2 is named
                // gives 2, which becomes the base set and is shown next.
                int panelsetno = 1;
                if (0 >= menuProfileForm.PanelSet1.Length)
                {
                    panelsetno++;
                    if (0 >= menuProfileForm.PanelSet2.Length)
                    {
                        panelsetno++;
                        if (0 >= menuProfileForm.PanelSet3.Length)
                        {
                            panelsetno++;
                        }
                    }
                }
                settingProfile.BasePanelSet = panelsetno;
                menuProfileForm.BasePanelSet = panelsetno;
                clsSettings.SaveToXmlFile<ProfileSettings>(this.settingProfile, relativePath, this.ProfileName);
                this.ShowPanelset(panelsetno);
            }

        }

        /// <summary>
        /// Saves everything, closes the panels and pauses the topmost timer. Without bStop it hides
        /// the menu, runs PlayForm modally in test mode, and then shows the menu and reloads the
        /// same set. With bStop it closes the menu instead.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }

            string strMsg = null;
            // bStop chooses between two confirmation texts; the dialog uses custom button
            // captions.
            if (this.bStop)
            {
                strMsg = Properties.Resources.MessageBox_ProfieTest1;
            }
            else
            {
                strMsg = Properties.Resources.MessageBox_ProfieTest2;
            }
            DialogResult result = Program.MessageShow(
                        strMsg,
                        MessageBoxButtons.YesNo,
                        Properties.Resources.MessageBox_Button1,
                        Properties.Resources.MessageBox_Button2
                );
            if (DialogResult.No == result)
            {
                return;
            }

            this.SaveProfile();
            this.SavePanel();
            this.ClosePanelset();
            this.timerCreateBarForm.Enabled = false;

            // The play form reads the profile name from the shared profile type.
            clsBELDELIX.ProfileType.ProfileName = this.ProfileName;
            if (!this.bStop)
            {
                this.bTestPlay = true;
                this.Hide();
                PlayForm testPlay = new PlayForm();
                // The static test flag is set after the play form is built but before it is shown.
                PlayForm.bTestMode = true;
                testPlay.ShowDialog();
                // Reloading the set after the test recreates the panels from the files saved
                // above.
                this.Show();
                this.timerCreateBarForm.Enabled = true;
                this.ShowPanelset(this.CurrentPanelSet);
                this.bTestPlay = false;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Saves the profile and the current set after a Yes/No confirmation.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }

            string strProfileName = String.Format(Properties.Resources.ProfileNameBlaket, this.ProfileName);
            DialogResult result = Program.MessageShow(
                    string.Format(Properties.Resources.MessageBox_ProfileSave, strProfileName),
                    MessageBoxButtons.YesNo
                );
            if (DialogResult.No == result)
            {
                return;
            }
            SaveProfile();
            SavePanel();
        }

        /// <summary>
        /// The topmost timer is paused while the profile settings dialog is open, so the menu is
        /// not pushed above it every 100 ms.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }
            this.timerCreateBarForm.Enabled = false;
            SettingProfileForm settingProfileForm = new SettingProfileForm(ProfileName);
            settingProfileForm.ShowDialog();
            this.timerCreateBarForm.Enabled = true;
        }

        /// <summary>
        /// Restores the panel grid from undoEdit[undoCount] after stepping back.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }
            // Nothing to undo at index 0.
            if (0 >= this.undoCount)
            {
                return;
            }

            // b_redoSave is false right after a user edit (WndProc clears it on WM_MENU_PANEL_EDIT).
            // The first undo after an edit then steps back two entries, and later undos step back
            // one each until the next edit. For example, with undoCount 3 the first undo restores
            // entry 1 and the second restores entry 0.
            if (!b_redoSave)
            {
                this.undoCount--;
                b_redoSave = true;
            }
            this.undoCount--;
            // Walks every row and every slot, not just the current set.
            for (int ii = 0; ii < 3; ii++)
            {
                for (int jj = 0; jj < Program.pnlMAX; jj++)
                {
                    // A stored entry updates a live panel: it takes a clone of the settings,
                    // applies the stored position and size, redraws its labels and is marked
                    // unsaved.
                    if (null != this.undoEdit[undoCount].settingPanel[ii, jj])
                    {
                        if (null != this.ppFm[ii, jj] && !this.ppFm[ii, jj].bClose)
                        {
                            this.ppFm[ii, jj].settingPanel = this.undoEdit[undoCount].settingPanel[ii, jj].Clone<PanelSettings>();
                            this.ppFm[ii, jj].Left = this.ppFm[ii, jj].settingPanel.PanelPosX;
                            this.ppFm[ii, jj].Top = this.ppFm[ii, jj].settingPanel.PanelPosY;
                            this.ppFm[ii, jj].Width = this.ppFm[ii, jj].settingPanel.PanelWidth;
                            this.ppFm[ii, jj].Height = this.ppFm[ii, jj].settingPanel.PanelHeight;
                            this.ppFm[ii, jj].SettingLabel();
                            this.ppFm[ii, jj].bSave = false;
                            this.ppFm[ii, jj].Refresh();
                        }
                        else
                        {
                            // A stored entry for an empty or closed slot gets a new panel with a
                            // time-based key, showing the stored settings.
                            System.Threading.Thread.Sleep(1);
                            DateTime dtm1 = DateTime.Now;
                            string strDt1 = dtm1.ToString("yyyyMMddHHmmssfff");

                            this.ppFm[ii, jj] = new PlayPanelForm(ProfileName, ii, PanelSetName, strDt1, false);
                            this.ppFm[ii, jj].Location = new Point((int)(Program.DpiW * 0.5), (int)(Program.DpiH * 0.5));
                            this.ppFm[ii, jj].bSave = false;
                            this.ppFm[ii, jj].menuHandle = this.Handle;
                            this.ppFm[ii, jj].settingPanel = this.undoEdit[undoCount].settingPanel[ii, jj].Clone<PanelSettings>();
                            this.ppFm[ii, jj].Show();
                        }
                    }
                    else if (null != this.ppFm[ii, jj])
                    {
                        this.ppFm[ii, jj].bClose = true;
                        this.ppFm[ii, jj].Close();
                    }
                }
            }
        }

        /// <summary>
        /// Moves one entry forward in undoEdit and applies it the same way undo does.
        /// </summary>
        private void btnRedo_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }

            // For example, with undoMax 3, undoCount 1 can move to 2, but at 2 redo stops because
            // 3 <= 3.
            if (this.undoMax <= (this.undoCount + 1))
            {
                return;
            }

            this.undoCount++;
            // The panel changes below are not counted as user edits, so b_redoSave keeps its
            // value.
            this.bNotUndo = true;
            for (int ii = 0; ii < 3; ii++)
            {
                for (int jj = 0; jj < Program.pnlMAX; jj++)
                {
                    if (null != this.undoEdit[undoCount].settingPanel[ii, jj])
                    {
                        if (null != this.ppFm[ii, jj] && !this.ppFm[ii, jj].bClose)
                        {
                            this.ppFm[ii, jj].settingPanel = this.undoEdit[undoCount].settingPanel[ii, jj].Clone<PanelSettings>();
                            this.ppFm[ii, jj].Left = this.ppFm[ii, jj].settingPanel.PanelPosX;
                            this.ppFm[ii, jj].Top = this.ppFm[ii, jj].settingPanel.PanelPosY;
                            this.ppFm[ii, jj].Width = this.ppFm[ii, jj].settingPanel.PanelWidth;
                            this.ppFm[ii, jj].Height = this.ppFm[ii, jj].settingPanel.PanelHeight;
                            this.ppFm[ii, jj].SettingLabel();
                            this.ppFm[ii, jj].bSave = false;
                            this.ppFm[ii, jj].Refresh();
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1);
                            DateTime dtm1 = DateTime.Now;
                            string strDt1 = dtm1.ToString("yyyyMMddHHmmssfff");

                            this.ppFm[ii, jj] = new PlayPanelForm(ProfileName, ii, PanelSetName, strDt1, false);
                            this.ppFm[ii, jj].Location = new Point((int)(Program.DpiW * 0.5), (int)(Program.DpiH * 0.5));
                            this.ppFm[ii, jj].bSave = false;
                            this.ppFm[ii, jj].menuHandle = this.Handle;
                            this.ppFm[ii, jj].settingPanel = this.undoEdit[undoCount].settingPanel[ii, jj].Clone<PanelSettings>();
                            this.ppFm[ii, jj].Show();
                        }
                    }
                    else if (null != this.ppFm[ii, jj])
                    {
                        this.ppFm[ii, jj].bClose = true;
                        this.ppFm[ii, jj].Close();
                    }
                }
            }
            this.bNotUndo = false;
        }

        /// <summary>
        /// Closing goes through FormClosing, which asks about unsaved panels.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (this.isDraggable)
            {
                return;
            }
            this.Close();
        }
        /// <summary>
        /// Shows the pressed image of the button, found by its Name because all six buttons share
        /// these handlers. It also records where the press started.
        /// </summary>
        private void btnMouseDown(object sender, MouseEventArgs e)
        {
            Bitmap image = null;
            BELDELIXButton button = (BELDELIXButton)sender;
            if (button.Name.Equals("btnAdd"))
            {
                image = Properties.Resources.icon_edit_menu_add_panel_click;
            }
            else if (button.Name.Equals("btnAddPanelset"))
            {
                image = Properties.Resources.icon_edit_menu_add_suite_click;
            }
            else if (button.Name.Equals("btnTest"))
            {
                image = Properties.Resources.icon_edit_menu_test_click;
            }
            else if (button.Name.Equals("btnSave"))
            {
                image = Properties.Resources.icon_edit_menu_save_click;
            }
            else if (button.Name.Equals("btnSetting"))
            {
                image = Properties.Resources.icon_edit_menu_profile_settings_click;
            }
            else if (button.Name.Equals("btnExit"))
            {
                image = Properties.Resources.icon_edit_menu_end_click;
            }
            if (null != image)
            {
                button.BackgroundImage = image;
            }

            // Starts the drag check; btnMouseMove acts only after this is set.
            this.isMouseDown = true;
            this.DraggPT.X = e.X;
            this.DraggPT.Y = e.Y;
        }

        /// <summary>
        /// Restores the hover image when the pointer is still over the button and the normal image
        /// otherwise, then ends any drag.
        /// </summary>
        private void btnMouseUp(object sender, MouseEventArgs e)
        {
            // Converts the screen cursor position to the button's own coordinates, the space
            // ClientRectangle uses.
            Point bPt = ((Control)sender).PointToClient(Cursor.Position);
            Bitmap image = null;
            BELDELIXButton button = (BELDELIXButton)sender;
            if (button.Name.Equals("btnAdd"))
            {
                if (button.ClientRectangle.Contains(bPt))
                {
                    image = Properties.Resources.icon_edit_menu_add_panel_mouseover;
                }
                else
                {
                    image = Properties.Resources.icon_edit_menu_add_panel_normal;
                }
            }
            else if (button.Name.Equals("btnAddPanelset"))
            {
                if (button.ClientRectangle.Contains(bPt))
                {
                    image = Properties.Resources.icon_edit_menu_add_suite_mouseover;
                }
                else
                {
                    image = Properties.Resources.icon_edit_menu_add_suite_normal;
                }
            }
            else if (button.Name.Equals("btnTest"))
            {
                if (button.ClientRectangle.Contains(bPt))
                {
                    image = Properties.Resources.icon_edit_menu_test_mouseover;
                }
                else
                {
                    image = Properties.Resources.icon_edit_menu_test_normal;
                }
            }
            else if (button.Name.Equals("btnSave"))
            {
                if (button.ClientRectangle.Contains(bPt))
                {
                    image = Properties.Resources.icon_edit_menu_save_mouseover;
                }
                else
                {
                    image = Properties.Resources.icon_edit_menu_save_normal;
                }
            }
            else if (button.Name.Equals("btnSetting"))
            {
                if (button.ClientRectangle.Contains(bPt))
                {
                    image = Properties.Resources.icon_edit_menu_profile_settings_mouseover;
                }
                else
                {
                    image = Properties.Resources.icon_edit_menu_profile_settings_normal;
                }
            }
            else if (button.Name.Equals("btnExit"))
            {
                if (button.ClientRectangle.Contains(bPt))
                {
                    image = Properties.Resources.icon_edit_menu_end_mouseover;
                }
                else
                {
                    image = Properties.Resources.icon_edit_menu_end_normal;
                }
            }
            if (null != image)
            {
                button.BackgroundImage = image;
            }

            // Clears both flags, so the next press starts a new click-or-drag check.
            this.isDraggable = false;
            this.isMouseDown = false;
        }

        /// <summary>
        /// Moves the whole menu while a press is held. The button moves with the form, so the
        /// pointer's offset from the press point is the distance still to move.
        /// </summary>
        private void btnMouseMove(object sender, MouseEventArgs e)
        {
            // ボタンが押されていない場合、処理を終了する
            if (!this.isMouseDown)
            {
                return;
            }

            // 移動処理(フラグがtrueの場合、処理実行)
            if (this.isDraggable)
            {
                // For example, a press at (20, 15) and a move to (26, 18) shift the form 6 right
                // and 3 down.
                this.Left += e.X - this.DraggPT.X;
                this.Top += e.Y - this.DraggPT.Y;
                return;
            }

            // ドラッグ開始カウント
            int w = e.X - this.DraggPT.X;
            int h = e.Y - this.DraggPT.Y;
            // Dragging starts at 10 pixels on either axis: a move of (8, 9) does not start it,
            // while (12, 0) does. The move that crosses the threshold does not move the form
            // itself.
            if (Math.Abs(w) >= 10 || Math.Abs(h) >= 10)
            {
                this.isDraggable = true;
            }
        }

        /// <summary>
        /// Shows the hover image of the button under the pointer.
        /// </summary>
        private void btnMouseEnter(object sender, EventArgs e)
        {
            Bitmap image = null;
            BELDELIXButton button = (BELDELIXButton)sender;
            if (button.Name.Equals("btnAdd"))
            {
                image = Properties.Resources.icon_edit_menu_add_panel_mouseover;
            }
            else if (button.Name.Equals("btnAddPanelset"))
            {
                image = Properties.Resources.icon_edit_menu_add_suite_mouseover;
            }
            else if (button.Name.Equals("btnTest"))
            {
                image = Properties.Resources.icon_edit_menu_test_mouseover;
            }
            else if (button.Name.Equals("btnSave"))
            {
                image = Properties.Resources.icon_edit_menu_save_mouseover;
            }
            else if (button.Name.Equals("btnSetting"))
            {
                image = Properties.Resources.icon_edit_menu_profile_settings_mouseover;
            }
            else if (button.Name.Equals("btnExit"))
            {
                image = Properties.Resources.icon_edit_menu_end_mouseover;
            }
            if (null != image)
            {
                button.BackgroundImage = image;
            }
            // ShowAlways lets the tooltip appear while the menu is not the active window, which is
            // the case when the window is set not to activate.
            this.toolTip1.ShowAlways = true;
        }

        /// <summary>
        /// Turns the tooltip off and restores the normal image.
        /// </summary>
        private void btnMouseLeave(object sender, EventArgs e)
        {
            this.toolTip1.ShowAlways = false;

            Bitmap image = null;
            BELDELIXButton button = (BELDELIXButton)sender;
            if (button.Name.Equals("btnAdd"))
            {
                image = Properties.Resources.icon_edit_menu_add_panel_normal;
            }
            else if (button.Name.Equals("btnAddPanelset"))
            {
                image = Properties.Resources.icon_edit_menu_add_suite_normal;
            }
            else if (button.Name.Equals("btnTest"))
            {
                image = Properties.Resources.icon_edit_menu_test_normal;
            }
            else if (button.Name.Equals("btnSave"))
            {
                image = Properties.Resources.icon_edit_menu_save_normal;
            }
            else if (button.Name.Equals("btnSetting"))
            {
                image = Properties.Resources.icon_edit_menu_profile_settings_normal;
            }
            else if (button.Name.Equals("btnExit"))
            {
                image = Properties.Resources.icon_edit_menu_end_normal;
            }
            if (null != image)
            {
                button.BackgroundImage = image;
            }
        }

        /// <summary>
        /// Handles the messages that panels post to menuHandle, after the base handler has run.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                // A panel reports a user edit. It is ignored while this form is changing panels
                // itself.
                case (int)PlayPanelForm.WM_MENU_PANEL_EDIT:
                    if (!bNotUndo)
                    {
                        this.b_redoSave = false;
                    }
                    break;
                // A panel asks for a copy: a new unsaved panel is built from a clone of the shared
                // settingCopyPanel and placed at (300, 200). When the row is full, the index goes
                // past pnlMAX and the catch drops the copy.
                case (int)PlayPanelForm.WM_MENU_PANEL_COPY:
                    try
                    {
                        System.Threading.Thread.Sleep(1);
                        DateTime dtm1 = DateTime.Now;
                        string strDt1 = dtm1.ToString("yyyyMMddHHmmssfff");

                        ppFm[CurrentPanelSet - 1, pnlCount] = new PlayPanelForm(this.ProfileName, CurrentPanelSet, PanelSetName, strDt1, false);
                        ppFm[CurrentPanelSet - 1, pnlCount].settingInitialPanel = settingCopyPanel.Clone<PanelSettings>();
                        ppFm[CurrentPanelSet - 1, pnlCount].bSave = false;
                        ppFm[CurrentPanelSet - 1, pnlCount].menuHandle = this.Handle;
                        ppFm[CurrentPanelSet - 1, pnlCount].Show();
                        ppFm[CurrentPanelSet - 1, pnlCount].Location = new Point(300, 200);
                        this.pnlCount++;
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer components, which include the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the six buttons and the tooltip. It wires each button's Click to its own handler
        /// and attaches the same six mouse handlers to every button, so those handlers tell buttons
        /// apart by Name. It also hooks Load, FormClosing and FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMenuForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExit = new BELDELIX.BELDELIXButton();
            this.btnSetting = new BELDELIX.BELDELIXButton();
            this.btnSave = new BELDELIX.BELDELIXButton();
            this.btnTest = new BELDELIX.BELDELIXButton();
            this.btnAddPanelset = new BELDELIX.BELDELIXButton();
            this.btnAdd = new BELDELIX.BELDELIXButton();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackgroundImage = global::BELDELIX.Properties.Resources.icon_edit_menu_end_normal;
            this.btnExit.Name = "btnExit";
            this.toolTip1.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnExit.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMouseMove);
            this.btnExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnSetting
            // 
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.BackgroundImage = global::BELDELIX.Properties.Resources.icon_edit_menu_profile_settings_normal;
            this.btnSetting.Name = "btnSetting";
            this.toolTip1.SetToolTip(this.btnSetting, resources.GetString("btnSetting.ToolTip"));
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            this.btnSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnSetting.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnSetting.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnSetting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMouseMove);
            this.btnSetting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackgroundImage = global::BELDELIX.Properties.Resources.icon_edit_menu_save_normal;
            this.btnSave.Name = "btnSave";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMouseMove);
            this.btnSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.BackgroundImage = global::BELDELIX.Properties.Resources.icon_edit_menu_test_normal;
            this.btnTest.Name = "btnTest";
            this.toolTip1.SetToolTip(this.btnTest, resources.GetString("btnTest.ToolTip"));
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnTest.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnTest.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnTest.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMouseMove);
            this.btnTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnAddPanelset
            // 
            resources.ApplyResources(this.btnAddPanelset, "btnAddPanelset");
            this.btnAddPanelset.BackgroundImage = global::BELDELIX.Properties.Resources.icon_edit_menu_add_suite_normal;
            this.btnAddPanelset.Name = "btnAddPanelset";
            this.toolTip1.SetToolTip(this.btnAddPanelset, resources.GetString("btnAddPanelset.ToolTip"));
            this.btnAddPanelset.UseVisualStyleBackColor = true;
            this.btnAddPanelset.Click += new System.EventHandler(this.btnAddPanelset_Click);
            this.btnAddPanelset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnAddPanelset.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnAddPanelset.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnAddPanelset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMouseMove);
            this.btnAddPanelset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = global::BELDELIX.Properties.Resources.icon_edit_menu_add_panel_normal;
            this.btnAdd.Name = "btnAdd";
            this.toolTip1.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnAdd.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMouseMove);
            this.btnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // EditMenuForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnAddPanelset);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditMenuForm";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditMenuForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditMenuForm_FormClosed);
            this.Load += new System.EventHandler(this.EditMenuForm_Load);
            this.ResumeLayout(false);

        }
    }
}
