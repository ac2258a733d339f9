/*
 * Screen-size confirmation panel that records its answer in the static MessageForm.Result and
 * closes its host MessageForm.
 */
using System;

namespace BELDELIX
{
    // 画面サイズ変更の確認
    // Result 2 fits the panel set to this screen; 1 (or closing otherwise) keeps it.
    public partial class messageDiplayScale : MessageFormUC
    {
        private MessageForm messageForm;

        public messageDiplayScale()
        {
            InitializeComponent();
        }

        private void messageDiplayScale_Load(object sender, EventArgs e)
        {
            messageFormUD_Load(sender, e);
            messageForm = (MessageForm)ParentForm;
            // Reset here so a value left by an earlier dialog never survives; the cast above
            // throws if the host is not a MessageForm.
            MessageForm.Result = 0;
            btnYes.Focus();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 2;
            messageForm.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 1;
            messageForm.Close();
        }
    }
}
