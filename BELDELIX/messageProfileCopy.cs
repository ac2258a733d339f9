/*
 * Panel asking whether to create a new profile or copy one; each button writes a code to the
 * static MessageForm.Result and closes the host form cached at Load.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// 新規作成か、既存プロファイルのコピーかを選ぶメッセージ
    /// </summary>
    public partial class messageProfileCopy : MessageFormUC
    {
        private MessageForm messageForm;

        public messageProfileCopy()
        {
            InitializeComponent();
        }

        private void messageProfileCopy_Load(object sender, EventArgs e)
        {
            messageFormUD_Load(sender, e);
            // Result is not reset here, so closing the form without pressing a button leaves
            // whatever value Result already held.
            messageForm = (MessageForm)ParentForm;
            btnNew.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Result codes: 0 cancel, 1 new, 2 copy.
            MessageForm.Result = 0;
            messageForm.Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 1;
            messageForm.Close();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 2;
            messageForm.Close();
        }
    }
}
