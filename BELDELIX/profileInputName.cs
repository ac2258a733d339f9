/*
 * Name-entry panel inside ProfileForm: OK validates the typed name, rejects it if a profile folder
 * of that name exists, stores it in clsBELDELIX.ProfileType.ProfileName with ProfileForm.Result =
 * 1, then either closes the form or swaps in profileSelectPlatform, depending on RenameFlg and
 * isNameOnly. Cancel sets Result to 0 and clears NewFlg and RenameFlg.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// プロファイル名入力画面
    /// </summary>
    public partial class profileInputName : ProfileFormUC
    {
        private ProfileForm profileFm;

        public profileInputName()
        {
            InitializeComponent();
        }

        private void profileInputName_Load(object sender, EventArgs e)
        {
            ProfileFormUD_Load(sender, e);
            profileFm = (ProfileForm)this.ParentForm;

            txtName.Text = clsBELDELIX.ProfileType.ProfileName;
            txtName.Focus();
            // Selecting the prefilled name lets typing replace it outright.
            txtName.SelectAll();
        }

        /// <summary>
        /// 決定：名前を確認してから、新規作成ならプラットフォーム選択へ、それ以外は閉じる
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text;

            // 空の名前・フォルダ名にできない名前
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ||
                !name.Equals(Path.GetFileName(Path.GetFullPath(Path.Combine(Path.GetTempPath(), name)))))
            {
                // The round trip through GetFullPath catches names the file system would alter:
                // "..", for example, resolves to the temp folder's parent, so GetFileName returns
                // that folder's name instead of "..", and the name is rejected.
                Program.MessageShow(Properties.Resources.MessageBox_InputProfileError1, MessageBoxButtons.OK);
                return;
            }

            // 同名のプロファイルフォルダがある
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\" + Application.ProductName + @"\" + name;
            if (Directory.Exists(path))
            {
                Program.MessageShow(Properties.Resources.MessageBox_InputProfileError2, MessageBoxButtons.OK);
                return;
            }

            clsBELDELIX.ProfileType.ProfileName = name;
            ProfileForm.Result = 1;

            // 名前変更・取込・別名保存は RenameFlg を残して閉じる
            if (clsBELDELIX.ProfileType.RenameFlg)
            {
                profileFm.Close();
            }
            // コピーは名前だけ決めて閉じる
            else if (profileFm.isNameOnly)
            {
                clsBELDELIX.ProfileType.NewFlg = true;
                profileFm.Close();
            }
            // 新規作成はプラットフォーム選択へ
            else
            {
                UserControl panel = Activator.CreateInstance(typeof(profileSelectPlatform)) as UserControl;
                // The form stays open; Result 1 and the stored name are already set when the
                // platform panel loads.
                profileFm.LoadForm(panel);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProfileForm.Result = 0;
            // ProfileName is left as it was; only OK writes it.
            clsBELDELIX.ProfileType.NewFlg = false;
            clsBELDELIX.ProfileType.RenameFlg = false;
            profileFm.Close();
        }
    }
}
