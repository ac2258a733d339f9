/*
 * Edits a profile's blink time, blink sound and stop-home option straight in its settings file. On
 * load the whole ProfileSettings object is read from disk into the controls. Picking a sound plays
 * it at once. OK checks that the blink time is between 0.1 and 2.0, copies the controls into the
 * loaded object and writes the whole object back.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BELDELIX
{
    // プロファイル設定フォーム
    // Reads and writes the profile file itself; the editor reloads the file before it saves.
    public partial class SettingProfileForm : Form
    {
        private string profileName;
        private ProfileSettings settingProfile = new ProfileSettings();

        public SettingProfileForm(string profileName)
        {
            InitializeComponent();
            this.profileName = profileName;
        }

        private void SettingProfileForm_Load(object sender, EventArgs e)
        {
            this.Text = Properties.Resources.Text_SettingProfile1;
            // Read on every load, so the form shows what is on disk.
            clsSettings.LoadFromXmlFile<ProfileSettings>(ref this.settingProfile, "\\" + profileName, profileName);
            chkKeyStopHome.Checked = settingProfile.KeyStopHome;
            txtBlinkingTime.Text = settingProfile.BlinkingTime.ToString();
            chkBlinkingSound.Checked = settingProfile.BlinkingSound;
            // 音色 0:click1 1:click2 2:click3
            int sound = settingProfile.BlinkingSoundVolume;
            // A stored value outside the list leaves nothing selected.
            cmbBlinkingSoundVolume.SelectedIndex = (0 <= sound && sound < cmbBlinkingSoundVolume.Items.Count) ? sound : -1;
        }

        // 選んだ音を鳴らす
        private void cmbBlinkingSoundVolume_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The array order follows the list order, so the selected index picks the matching
            // sound.
            Stream[] sounds = { Properties.Resources.click1, Properties.Resources.click2, Properties.Resources.click3 };
            if (0 <= cmbBlinkingSoundVolume.SelectedIndex)
            {
                Program.PlaySound(sounds[cmbBlinkingSoundVolume.SelectedIndex]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double time;
            // 瞬き判定時間
            if (!double.TryParse(txtBlinkingTime.Text, out time) || time < 0.1 || 2.0 < time)
            {
                Program.MessageShow(Properties.Resources.MessageBox_SettingProfileError1, MessageBoxButtons.OK);
                return;
            }
            settingProfile.KeyStopHome = chkKeyStopHome.Checked;
            settingProfile.BlinkingTime = time;
            settingProfile.BlinkingSound = chkBlinkingSound.Checked;
            // With nothing selected, the stored value is kept.
            if (0 <= cmbBlinkingSoundVolume.SelectedIndex)
            {
                settingProfile.BlinkingSoundVolume = cmbBlinkingSoundVolume.SelectedIndex;
            }
            // The whole loaded object is written back, so fields not on this form, such as the
            // panel sets, keep the values that were read.
            clsSettings.SaveToXmlFile<ProfileSettings>(settingProfile, "\\" + profileName, profileName);
            this.DialogResult = DialogResult.OK;
        }
    }
}
