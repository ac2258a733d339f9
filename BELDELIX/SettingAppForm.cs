/*
 * Dialog for the application-wide settings. Load builds a working AppSettings, overlays the saved
 * file and pushes each value into a control. OK asks for confirmation, copies the controls back,
 * saves the XML file and closes with DialogResult.OK. Program.settingApp is never assigned here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    //-----------------------------------------------
    // 全体設定画面
    //-----------------------------------------------
    // Messages: SettingApp1 asks before saving, as the editor's Save does (No stays here).
    // Every reader takes the settings when its window opens, or live (UICtrl), and the main
    // menu reloads them, so nothing waits for a restart; nothing in this version calls for 2-6.
    public partial class SettingAppForm : Form
    {
        /// <summary>
        /// Working settings for this window; only btnOK_Click writes them back and saves them.
        /// </summary>
        private AppSettings settings;

        public SettingAppForm()
        {
            InitializeComponent();
        }

        #region 画面
        private void SettingAppForm_Load(object sender, EventArgs e)
        {
            // 保存済みの設定から始める（ファイルがなければ現在の設定）
            settings = Program.settingApp.Clone<AppSettings>();
            // Passed by ref, so the variable may point to another object afterwards; later reads
            // and the save use that variable.
            clsSettings.LoadFromXmlFile(ref settings, "", Application.ProductName);

            chkAppNoActive.Checked = settings.AppNoActive;
            chkTobii.Checked = settings.chkTobii;
            chkTobiiActive.Checked = settings.chkTobiiActive;
            // CheckedChanged fires only on a change, so an unchecked chkTobii raises no event
            // here; this line still disables chkTobiiActive.
            chkTobiiActive.Enabled = settings.chkTobii;
            chkMouse.Checked = settings.chkMouse;
            chkKeybord.Checked = settings.chkKeybord;
            chkNotMiniPlayForm.Checked = settings.chkNotMiniPlayForm;
            chkNotUSB.Checked = settings.chkNotUSB;
            chkNotDevice.Checked = settings.chkNotDevice;
            chkProSave.Checked = settings.chkProSave;
            chkOpacity.Checked = settings.chkOpacity;
            // 注視マーカー（形は TrackingForm の 0～3）
            cmbTrackingType.SelectedIndex = settings.TrackingType;
            // The panel color becomes the single source for both the picker and the save.
            pnlTrackingColor.BackColor = ColorTranslator.FromHtml(settings.TrackingColor);
        }

        private void chkTobii_CheckedChanged(object sender, EventArgs e)
        {
            // 起動確認はアイトラッカー使用時のみ
            chkTobiiActive.Enabled = chkTobii.Checked;
        }

        private void btnTrackingColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color, and only OK changes the panel; nothing
            // reaches the file before btnOK_Click.
            cdTrackingColor.Color = pnlTrackingColor.BackColor;
            if (DialogResult.OK == cdTrackingColor.ShowDialog(this))
            {
                pnlTrackingColor.BackColor = cdTrackingColor.Color;
            }
        }
        #endregion

        #region ボタン
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult result = Program.MessageShow(Properties.Resources.MessageBox_SettingApp1, MessageBoxButtons.YesNo);
            // No keeps the window open with nothing saved.
            if (DialogResult.No == result)
            {
                return;
            }

            settings.AppNoActive = chkAppNoActive.Checked;
            settings.chkTobii = chkTobii.Checked;
            settings.chkTobiiActive = chkTobiiActive.Checked;
            settings.chkMouse = chkMouse.Checked;
            settings.chkKeybord = chkKeybord.Checked;
            settings.chkNotMiniPlayForm = chkNotMiniPlayForm.Checked;
            settings.chkNotUSB = chkNotUSB.Checked;
            settings.chkNotDevice = chkNotDevice.Checked;
            settings.chkProSave = chkProSave.Checked;
            settings.chkOpacity = chkOpacity.Checked;
            // The index is stored as is, so combo item order must match TrackingType. Rebuilding
            // the color with FromArgb makes ToHtml write hex, e.g. Red becomes "#FF0000", not
            // "Red".
            settings.TrackingType = cmbTrackingType.SelectedIndex;
            // "#RRGGBB"
            settings.TrackingColor = ColorTranslator.ToHtml(Color.FromArgb(pnlTrackingColor.BackColor.ToArgb()));

            // 全体設定ファイルに保存（閉じた後に呼び出し元が読み直す）
            clsSettings.SaveToXmlFile<AppSettings>(settings, "", Application.ProductName);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 保存しない
            this.DialogResult = DialogResult.Cancel;
            // Neither the file nor Program.settingApp is touched.
            this.Close();
        }
        #endregion
    }
}
