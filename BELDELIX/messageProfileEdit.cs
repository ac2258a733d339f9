/*
 * Panel offering edit, delete or rename for the current profile; Load shows the profile name from
 * clsBELDELIX.ProfileType, and each button writes its code to the static MessageForm.Result before
 * closing the host form.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// 選んだプロファイルの編集・削除・名称変更を選ぶメッセージ
    /// </summary>
    public partial class messageProfileEdit : MessageFormUC
    {
        private MessageForm messageForm;

        public messageProfileEdit()
        {
            InitializeComponent();
        }

        private void messageProfileEdit_Load(object sender, EventArgs e)
        {
            messageFormUD_Load(sender, e);
            messageForm = (MessageForm)ParentForm;
            btnEdit.Focus();
            // The name appears only where the ProfileNameBlaket resource has a {0} placeholder;
            // Result is not reset at Load, so closing without a button keeps its previous value.
            lblProfileName.Text = string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, clsBELDELIX.ProfileType.ProfileName);
            lbl1.Text = BELDELIX.Properties.Resources.Text_ProfileEdit;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Result codes: 0 cancel, 1 edit, 2 delete, 3 rename.
            MessageForm.Result = 0;
            messageForm.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 1;
            messageForm.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 2;
            messageForm.Close();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 3;
            messageForm.Close();
        }
    }
}
