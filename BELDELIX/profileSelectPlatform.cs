/*
 * Lets the user pick a platform for a profile whose name was entered on the previous panel. Either
 * platform button stores a platform number in the shared clsBELDELIX.ProfileType, writes a profile
 * settings file holding the name and that number, and swaps the parent ProfileForm to the template
 * panel. Back deletes the profile's data folder and returns to name input. The mouse handlers swap
 * each button between its normal, mouse-over and pressed images.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// プラットフォーム選択画面（新規作成）
    /// </summary>
    public partial class profileSelectPlatform : ProfileFormUC
    {
        /// <summary>
        /// Parent form that hosts this panel. It is set in Load, so the click handlers depend on
        /// Load having run.
        /// </summary>
        private ProfileForm profileFm;

        public profileSelectPlatform()
        {
            InitializeComponent();
        }

        private void profileSelectPlatform_Load(object sender, EventArgs e)
        {
            ProfileFormUD_Load(sender, e);
            // The cast throws if this panel is hosted by anything other than a ProfileForm.
            profileFm = (ProfileForm)this.ParentForm;

            lblProfileName.Text = clsBELDELIX.ProfileType.ProfileName;
            btnSwitch.BackgroundImage = Properties.Resources.icon_tag_Nintendo_Switch_normal;
            btnPC.BackgroundImage = Properties.Resources.icon_tag_pc_normal;
        }

        private void btnSwitch_Click(object sender, EventArgs e)
        {
            // btnSwitch stores 1 and btnPC stores 2. CreateProfile copies whichever value is set
            // into the file.
            clsBELDELIX.ProfileType.Platform = 1;
            CreateProfile();
        }

        private void btnPC_Click(object sender, EventArgs e)
        {
            clsBELDELIX.ProfileType.Platform = 2;
            CreateProfile();
        }

        /// <summary>
        /// 名前とプラットフォームを設定ファイルに書いてから、テンプレート選択へ進む。
        /// 編集画面はプラットフォームをこのファイルから読む。
        /// </summary>
        private void CreateProfile()
        {
            string profileName = clsBELDELIX.ProfileType.ProfileName;
            ProfileSettings settingProfile = new ProfileSettings();
            settingProfile.ProfileName = profileName;
            settingProfile.Platform = clsBELDELIX.ProfileType.Platform;

            // プロファイル設定保存
            if (0 != clsSettings.SaveToXmlFile<ProfileSettings>(settingProfile, @"\" + profileName, profileName))
            {
                // A nonzero save result leaves the user on this panel after the message, so no
                // template panel opens for a profile without a file.
                Program.MessageShow(Properties.Resources.MessageBox_ProfileNotCreate, MessageBoxButtons.OK);
                return;
            }

            UserControl panel = Activator.CreateInstance(typeof(profileSelectPanel)) as UserControl;
            profileFm.LoadForm(panel);
        }

        /// <summary>
        /// 名前入力に戻る。テンプレート選択から戻った場合は作成したフォルダを消す。
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The path is built from the roaming application data folder and ProductName. The
            // delete is recursive, so the folder goes with everything in it. Nothing happens when
            // the folder was never made.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + clsBELDELIX.ProfileType.ProfileName;
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            UserControl panel = Activator.CreateInstance(typeof(profileInputName)) as UserControl;
            profileFm.LoadForm(panel);
        }

        #region === ボタンイメージ処理 ===
        private void btnMouseDown(object sender, MouseEventArgs e)
        {
            BELDELIXButton btn = (BELDELIXButton)sender;
            // Any button other than btnSwitch gets the PC images, so these handlers suit only
            // these two buttons.
            btn.BackgroundImage = btn == btnSwitch ? Properties.Resources.icon_tag_Nintendo_Switch_click : Properties.Resources.icon_tag_pc_click;
        }

        private void btnMouseUp(object sender, MouseEventArgs e)
        {
            BELDELIXButton btn = (BELDELIXButton)sender;
            // On release, the image depends on where the pointer is now. Over the button it gets
            // the mouse-over image, otherwise the normal one, so a press dragged off the button
            // does not keep the pressed image.
            if (btn.ClientRectangle.Contains(btn.PointToClient(Cursor.Position)))
            {
                btnMouseEnter(sender, e);
            }
            else
            {
                btnMouseLeave(sender, e);
            }
        }

        private void btnMouseEnter(object sender, EventArgs e)
        {
            BELDELIXButton btn = (BELDELIXButton)sender;
            btn.BackgroundImage = btn == btnSwitch ? Properties.Resources.icon_tag_Nintendo_Switch_mouseover : Properties.Resources.icon_tag_pc_mouseover;
        }

        private void btnMouseLeave(object sender, EventArgs e)
        {
            BELDELIXButton btn = (BELDELIXButton)sender;
            btn.BackgroundImage = btn == btnSwitch ? Properties.Resources.icon_tag_Nintendo_Switch_normal : Properties.Resources.icon_tag_pc_normal;
        }
        #endregion
    }
}
