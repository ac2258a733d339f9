using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    // パネル設定フォーム
    // One instance per panel, re-shown on every double-click, so every open reloads from the
    // owner's settingPanel.
    public partial class SettingPanelForm : Form
    {
        /// <summary>
        /// True while any settings dialog is shown; the edit menu then stops forcing itself topmost.
        /// </summary>
        public static bool bOpen = false;
        /// <summary>
        /// Raised after clsBELDELIX.PStyle is filled; the owner applies it to its look.
        /// </summary>
        public event EventHandler InitPanelEvent;

        /// <summary>
        /// Both source and destination of the values: LoadSetting reads its settingPanel and window
        /// bounds, and btnOK_Click writes into that same settingPanel object and clears its bSave.
        /// </summary>
        private PlayPanelForm owner;
        // 開いた時の見た目(キャンセルで戻す)
        private clsBELDELIX.PanelStyle orgStyle;
        /// <summary>
        /// True for the whole of LoadSetting. The TextChanged and SelectedIndexChanged handlers
        /// return early while it is set, so filling one box does not validate or regroup a form
        /// whose other boxes still hold the previous opening's values.
        /// </summary>
        private bool bLoading = false;
        /// <summary>
        /// Guards InitializeComponent in CreateHandle. A form's handle can be created more than
        /// once over its life, and each extra call would build another set of controls.
        /// </summary>
        private bool bInit = false;

        // Every panel makes one, also in play mode where it is never shown, so the controls are
        // built when the window is first created.
        public SettingPanelForm(PlayPanelForm owner)
        {
            this.owner = owner;
        }

        protected override void CreateHandle()
        {
            if (!bInit)
            {
                bInit = true;
                InitializeComponent();
            }
            // The base call runs after the controls exist, so they are created together with the
            // window.
            base.CreateHandle();
        }

        #region 読込
        private void SettingPanelForm_VisibleChanged(object sender, EventArgs e)
        {
            // This also runs on hide, so bOpen falls back to false when the dialog closes.
            bOpen = this.Visible;
            if (this.Visible)
            {
                // Reloading on every show discards edits left over from a cancelled opening.
                LoadSetting();
            }
        }

        private void LoadSetting()
        {
            PanelSettings s = owner.settingPanel;
            bLoading = true;
            this.Text = Properties.Resources.Text_SettingPanel1;

            // Position and size come from the form, as dragging and resizing do not write them
            // to settingPanel.
            orgStyle.Name = s.PanelName;
            orgStyle.FontSize = s.FontSize;
            orgStyle.FontColor = s.FontColor;
            orgStyle.ColorInput = s.PanelColorInput;
            orgStyle.ColorOutput = s.PanelColorOutput;
            orgStyle.ColorBack = s.PanelColorBack;
            orgStyle.ColorLock = s.PanelColorLock;
            orgStyle.Transparency = s.PanelTransparency;
            orgStyle.PosX = owner.Left;
            orgStyle.PosY = owner.Top;
            orgStyle.Width = owner.Width;
            orgStyle.Height = owner.Height;
            // PStyle now matches the panel as it stands; the InitPanelEvent at the end of this
            // method applies it once.
            clsBELDELIX.PStyle = orgStyle;

            txtName.Text = orgStyle.Name;
            txtFontSize.Text = orgStyle.FontSize.ToString();
            txtTransparency.Text = orgStyle.Transparency.ToString();
            txtPosX.Text = orgStyle.PosX.ToString();
            txtPosY.Text = orgStyle.PosY.ToString();
            txtWidth.Text = orgStyle.Width.ToString();
            txtHeight.Text = orgStyle.Height.ToString();
            SetColor(btnFontColor, ColorTranslator.FromHtml(orgStyle.FontColor));
            SetColor(btnColorBack, ColorTranslator.FromHtml(orgStyle.ColorBack));
            SetColor(btnColorInput, ColorTranslator.FromHtml(orgStyle.ColorInput));
            SetColor(btnColorOutput, ColorTranslator.FromHtml(orgStyle.ColorOutput));
            SetColor(btnColorLock, ColorTranslator.FromHtml(orgStyle.ColorLock));

            // キー一覧(2:PC それ以外:Switch) The first entry is "none"; a key is stored as its position less one (-1 is none).
            string[] keys = KeyList(2 == clsBELDELIX.ProfileType.Platform);
            // The lists are cleared first because they are refilled on every show; otherwise each
            // opening would append another copy. Filling must come before the SelectIndex calls
            // below, which reject any index at or beyond Items.Count.
            cmbKeyOut1.Items.Clear();
            cmbKeyOut2.Items.Clear();
            cmbActivationkey.Items.Clear();
            cmbKeyOut1.Items.AddRange(keys);
            cmbKeyOut2.Items.AddRange(keys);
            // 起動キーはどのプラットフォームでもキーボードのキー(PanelSettings の一覧)
            cmbActivationkey.Items.AddRange(KeyList(true));

            SelectIndex(cmbOutputType, s.OutputType);
            SelectIndex(cmbKeyType, s.OutputKeyType);
            txtKeyReleaseTime.Text = s.OutputKeyReleaseTime.ToString();
            SelectIndex(cmbKeyToggleRelease, s.OutputKeyToggleRelease);
            // Example: a stored OutputKeyOut1 of 3 selects item 4, and -1 selects the first entry;
            // btnOK_Click subtracts the one again.
            SelectIndex(cmbKeyOut1, s.OutputKeyOut1 + 1);
            SelectIndex(cmbKeyOut2, s.OutputKeyOut2 + 1);
            chkKeyRepeat.Checked = s.OutputKeyRepeat;
            SelectIndex(cmbJoystickType, s.OutputJoystickType);
            SelectIndex(cmbJoystickDirection, s.OutputJoystickDirection);
            SelectIndex(cmbJoyKeyType, s.OutputJoyKeyType);
            txtJoystickSpeed.Text = s.OutputJoystickSpeed.ToString();
            txtJoystickAcceleration.Text = s.OutputJoystickAcceleration.ToString();
            SelectIndex(cmbJoystickSpeedUp, s.OutputJoystickSpeedUp);
            chkJoystickSpeedHarf.Checked = s.OutputJoystickSpeedHarf;
            txtJoystickInvalid.Text = s.OutputJoystickInvalid.ToString();
            txtJoystickReleaseTime.Text = s.OutputJoystickReleaseTime.ToString();
            SelectIndex(cmbChangePanelset, s.OutputChangePanelset);
            chkStopHome.Checked = s.OutputStopHome;

            // InputType 0 (none) leaves the list empty; OK then asks for a choice.
            SelectIndex(cmbInputType, s.InputType - 1);
            txtWatching.Text = s.InputWatching.ToString();
            SelectIndex(cmbActivationkey, s.InputActivationkey);
            SelectIndex(cmbActivationUnlock, s.InputActivationUnlock);
            chkActivationLockKeep.Checked = s.InputActivationLockKeep;
            SelectIndex(cmbBlinkingUnlock, s.InputBlinkingUnlock);
            chkBlinkingLockKeep.Checked = s.InputBlinkingLockKeep;

            // Cleared only after every control is filled, so the ShowGroup call and the event that
            // follow see the finished form.
            bLoading = false;
            ShowGroup();
            InitPanelEvent?.Invoke(this, EventArgs.Empty);
        }

        // 出力キー一覧
        private static string[] KeyList(bool pc)
        {
            // Entries come from resources named prefix plus index: PCKey0 to PCKey20 for PC, and
            // SwitchButton0 to SwitchButton22 otherwise.
            string prefix = pc ? "PCKey" : "SwitchButton";
            int count = pc ? 21 : 23;
            string[] keys = new string[count];
            for (int ii = 0; ii < count; ii++)
            {
                keys[ii] = Properties.Resources.ResourceManager.GetString(prefix + ii, Properties.Resources.Culture);
            }
            return keys;
        }

        // 色ボタン(文字は白か黒の見える方)
        private static void SetColor(Button btn, Color color)
        {
            btn.BackColor = color;
            // Weighted brightness scaled by 1000, with 128000 as the midpoint of 0 to 255.
            // Example: pure red gives 255*299 = 76245, below the threshold, so white text; yellow
            // adds 255*587 for 225930, so black text.
            btn.ForeColor = (color.R * 299 + color.G * 587 + color.B * 114 < 128000) ? Color.White : Color.Black;
        }

        // A stored value outside the list selects nothing.
        private static void SelectIndex(ComboBox cmb, int val)
        {
            // Example: with 4 items, both 4 and -1 clear the selection. CheckAction treats that as
            // no key for the key lists and as a missing choice for the input type.
            cmb.SelectedIndex = (0 <= val && val < cmb.Items.Count) ? val : -1;
        }
        #endregion

        #region 表示
        // 出力・入力の種類毎の項目を表示
        private void ShowGroup()
        {
            // Output groups compare the list index with the OUTPUTTYPE value, so the list order is
            // taken to follow that enum. Input groups use the raw indices 1 to 3, so index 0 shows
            // no extra input group.
            grpKey.Visible = ((int)clsBELDELIX.OUTPUTTYPE.Key == cmbOutputType.SelectedIndex);
            grpJoystick.Visible = ((int)clsBELDELIX.OUTPUTTYPE.Joystick == cmbOutputType.SelectedIndex);
            grpChange.Visible = ((int)clsBELDELIX.OUTPUTTYPE.Change == cmbOutputType.SelectedIndex);
            grpStop.Visible = ((int)clsBELDELIX.OUTPUTTYPE.Stop == cmbOutputType.SelectedIndex);
            grpLong.Visible = (1 == cmbInputType.SelectedIndex);
            grpActivation.Visible = (2 == cmbInputType.SelectedIndex);
            grpBlinking.Visible = (3 == cmbInputType.SelectedIndex);
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during loading; LoadSetting calls ShowGroup once at its end.
            if (!bLoading)
            {
                ShowGroup();
            }
        }

        // 見た目をプレビュー
        private void txtStyle_TextChanged(object sender, EventArgs e)
        {
            if (bLoading)
            {
                return;
            }
            // Only values that pass the checks are shown on the panel.
            clsBELDELIX.PanelStyle st = new clsBELDELIX.PanelStyle();
            // On a failing value the partly filled st is dropped and the panel keeps the last good
            // preview. For example, clearing the width box changes nothing until a valid width is
            // typed.
            if (0 == CheckStyle(ref st))
            {
                clsBELDELIX.PStyle = st;
                InitPanelEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            BELDELIXColorDialog dlg = new BELDELIXColorDialog();
            dlg.Color = btn.BackColor;
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                SetColor(btn, dlg.Color);
                // Calls the preview directly so a new colour shows at once.
                txtStyle_TextChanged(sender, e);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            dlg.Dispose();
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// Reads the look from the form; returns 0, or the number of the SettingPanelError
        /// message for the first bad value.
        /// </summary>
        private int CheckStyle(ref clsBELDELIX.PanelStyle st)
        {
            // VirtualScreen spans all monitors and can start at negative coordinates. Example: a
            // 1920-wide monitor to the left of a 1920-wide primary gives Left -1920 and Right
            // 1920, so PosX -1920 to 1919 passes and Width may be up to 3840.
            Rectangle scr = SystemInformation.VirtualScreen;
            int val;
            st.Name = txtName.Text;
            // A name of only spaces fails, but the untrimmed text is what gets stored.
            if (0 == st.Name.Trim().Length)
            {
                return 1;
            }
            // Checks run in a fixed order and stop at the first failure, so the number returned
            // also decides which single message is shown.
            if (!int.TryParse(txtFontSize.Text, out st.FontSize) || st.FontSize < 1 || 99 < st.FontSize)
            {
                return 2;
            }
            if (!int.TryParse(txtTransparency.Text, out val) || val < 0 || 100 < val)
            {
                return 3;
            }
            st.Transparency = val;
            // Only the top-left corner must lie on the virtual screen; the width and height checks
            // do not include the position.
            if (!int.TryParse(txtPosX.Text, out st.PosX) || st.PosX < scr.Left || scr.Right <= st.PosX)
            {
                return 4;
            }
            if (!int.TryParse(txtPosY.Text, out st.PosY) || st.PosY < scr.Top || scr.Bottom <= st.PosY)
            {
                return 5;
            }
            if (!int.TryParse(txtWidth.Text, out st.Width) || st.Width < 1 || scr.Width < st.Width)
            {
                return 6;
            }
            if (!int.TryParse(txtHeight.Text, out st.Height) || st.Height < 1 || scr.Height < st.Height)
            {
                return 7;
            }
            // Colours are read from the buttons, not from settingPanel, so picks not yet confirmed
            // with OK are included.
            st.FontColor = ColorTranslator.ToHtml(btnFontColor.BackColor);
            st.ColorBack = ColorTranslator.ToHtml(btnColorBack.BackColor);
            st.ColorInput = ColorTranslator.ToHtml(btnColorInput.BackColor);
            st.ColorOutput = ColorTranslator.ToHtml(btnColorOutput.BackColor);
            st.ColorLock = ColorTranslator.ToHtml(btnColorLock.BackColor);
            return 0;
        }

        // 出力・入力の項目(選択中の種類のみ)
        private int CheckAction()
        {
            double dval;
            int val;
            // Fields of output types other than the selected one are neither checked nor saved, so
            // stale text there cannot block OK.
            if ((int)clsBELDELIX.OUTPUTTYPE.Key == cmbOutputType.SelectedIndex)
            {
                if (!double.TryParse(txtKeyReleaseTime.Text, out dval) || dval < 0.1 || 10 < dval)
                {
                    return 8;
                }
                // Index 0 is the none entry and -1 means no selection, so at least one list must
                // hold a real key. Example: 0 and -1 give 9, while 0 and 5 pass.
                if (1 > cmbKeyOut1.SelectedIndex && 1 > cmbKeyOut2.SelectedIndex)
                {
                    return 9;
                }
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == cmbOutputType.SelectedIndex)
            {
                if (!int.TryParse(txtJoystickSpeed.Text, out val) || val < 1 || 100 < val)
                {
                    return 10;
                }
                // With 0 the speed is never reached.
                if (!int.TryParse(txtJoystickAcceleration.Text, out val) || val < 1 || 100 < val)
                {
                    return 11;
                }
                if (!int.TryParse(txtJoystickInvalid.Text, out val) || val < 0 || 99 < val)
                {
                    return 12;
                }
                if (!double.TryParse(txtJoystickReleaseTime.Text, out dval) || dval < 0.1 || 10 < dval)
                {
                    return 13;
                }
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Change == cmbOutputType.SelectedIndex)
            {
                // The target set must be in use, unless it is the panel's own set.
                ProfileSettings profile = new ProfileSettings();
                // The profile is read from disk on every check, so panel sets saved since the
                // dialog opened are seen.
                clsSettings.LoadFromXmlFile<ProfileSettings>(ref profile, "\\" + owner.ProfileName, owner.ProfileName);
                string[] sets = { profile.PanelSet1, profile.PanelSet2, profile.PanelSet3 };
                int target = cmbChangePanelset.SelectedIndex;
                // target is 0-based against PanelSet1 to PanelSet3, while PanelSetNo is compared
                // as 1-based. Example: a panel in set 2 may target index 1 even when PanelSet2 is
                // empty.
                if (0 > target || (target + 1 != owner.PanelSetNo && string.IsNullOrEmpty(sets[target])))
                {
                    return 14;
                }
            }
            // Only the long input (index 1) has a typed value to check; the activation and
            // blinking inputs use lists and check boxes.
            if (1 == cmbInputType.SelectedIndex)
            {
                if (!double.TryParse(txtWatching.Text, out dval) || dval < 0.3 || 2.0 < dval)
                {
                    return 15;
                }
            }
            // 入力なしは反応しないので選ばせる
            if (0 > cmbInputType.SelectedIndex)
            {
                return 16;
            }
            return 0;
        }
        #endregion

        #region OK・キャンセル
        private void btnOK_Click(object sender, EventArgs e)
        {
            clsBELDELIX.PanelStyle st = new clsBELDELIX.PanelStyle();
            int err = CheckStyle(ref st);
            if (0 == err)
            {
                err = CheckAction();
            }
            if (0 != err)
            {
                Program.MessageShow(
                    Properties.Resources.ResourceManager.GetString("MessageBox_SettingPanelError" + err, Properties.Resources.Culture),
                    MessageBoxButtons.OK);
                // DialogResult stays unset, so the dialog remains open with the user's entries.
                return;
            }

            PanelSettings s = owner.settingPanel;
            if (s.PanelName != st.Name)
            {
                // This method only ever sets the flag, so one rename keeps it true even if the old
                // name is typed back later.
                s.PanelNameEdit = true;
            }
            s.PanelName = st.Name;
            s.FontSize = st.FontSize;
            s.FontColor = st.FontColor;
            s.PanelColorBack = st.ColorBack;
            s.PanelColorInput = st.ColorInput;
            s.PanelColorOutput = st.ColorOutput;
            s.PanelColorLock = st.ColorLock;
            s.PanelTransparency = (int)st.Transparency;
            // Position and size are stored from the validated form values, not from the panel's
            // earlier stored values.
            s.PanelPosX = st.PosX;
            s.PanelPosY = st.PosY;
            s.PanelWidth = st.Width;
            s.PanelHeight = st.Height;

            s.OutputType = cmbOutputType.SelectedIndex;
            // Only the chosen output type's fields are overwritten; the others keep their stored
            // values. The Parse calls here cannot fail, because CheckAction already accepted the
            // same texts with TryParse under the same culture.
            if ((int)clsBELDELIX.OUTPUTTYPE.Key == s.OutputType)
            {
                s.OutputKeyType = cmbKeyType.SelectedIndex;
                s.OutputKeyReleaseTime = double.Parse(txtKeyReleaseTime.Text);
                s.OutputKeyToggleRelease = cmbKeyToggleRelease.SelectedIndex;
                s.OutputKeyOut1 = cmbKeyOut1.SelectedIndex - 1;
                s.OutputKeyOut2 = cmbKeyOut2.SelectedIndex - 1;
                s.OutputKeyRepeat = chkKeyRepeat.Checked;
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Joystick == s.OutputType)
            {
                s.OutputJoystickType = cmbJoystickType.SelectedIndex;
                s.OutputJoystickDirection = cmbJoystickDirection.SelectedIndex;
                s.OutputJoyKeyType = cmbJoyKeyType.SelectedIndex;
                s.OutputJoystickSpeed = int.Parse(txtJoystickSpeed.Text);
                s.OutputJoystickAcceleration = int.Parse(txtJoystickAcceleration.Text);
                s.OutputJoystickSpeedUp = cmbJoystickSpeedUp.SelectedIndex;
                s.OutputJoystickSpeedHarf = chkJoystickSpeedHarf.Checked;
                s.OutputJoystickInvalid = int.Parse(txtJoystickInvalid.Text);
                s.OutputJoystickReleaseTime = double.Parse(txtJoystickReleaseTime.Text);
            }
            else if ((int)clsBELDELIX.OUTPUTTYPE.Change == s.OutputType)
            {
                s.OutputChangePanelset = cmbChangePanelset.SelectedIndex;
            }
            else
            {
                // Any output index that is not Key, Joystick or Change reaches this branch, as
                // Stop does.
                s.OutputStopHome = chkStopHome.Checked;
            }

            // Reverses the minus one from LoadSetting, so list index 0 is stored as 1.
            s.InputType = cmbInputType.SelectedIndex + 1;
            if ((int)clsBELDELIX.INPUTTYPE.Long == s.InputType)
            {
                s.InputWatching = double.Parse(txtWatching.Text);
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Activation == s.InputType)
            {
                s.InputActivationkey = cmbActivationkey.SelectedIndex;
                s.InputActivationUnlock = cmbActivationUnlock.SelectedIndex;
                s.InputActivationLockKeep = chkActivationLockKeep.Checked;
            }
            else if ((int)clsBELDELIX.INPUTTYPE.Blinking == s.InputType)
            {
                s.InputBlinkingUnlock = cmbBlinkingUnlock.SelectedIndex;
                s.InputBlinkingLockKeep = chkBlinkingLockKeep.Checked;
            }

            // 未保存にする
            owner.bSave = false;
            // The final look is published and announced before DialogResult is set. FormClosing
            // then sees OK and does not restore orgStyle.
            clsBELDELIX.PStyle = st;
            InitPanelEvent?.Invoke(this, EventArgs.Empty);
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        // OK以外で閉じた場合は元の見た目に戻す
        private void SettingPanelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK undoes every preview made since the dialog opened.
            if (DialogResult.OK != this.DialogResult)
            {
                clsBELDELIX.PStyle = orgStyle;
                InitPanelEvent?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
