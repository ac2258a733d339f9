using System;

namespace BELDELIX
{
    // 編集終了の確認
    // Result 1 save and close, 2 save as, 3 close without saving, 4 stay. pnl1 is the normal
    // exit; pnl2 (editing from the pause menu) has no save as.
    public partial class messageProfileExit : MessageFormUC
    {
        private MessageForm messageForm;

        public messageProfileExit()
        {
            InitializeComponent();
        }

        public string lblMsg_Text
        {
            set { lblMsg.Text = value; }
        }
        public bool pnl1_Visible
        {
            set { pnl1.Visible = value; }
        }
        public bool pnl2_Visible
        {
            set { pnl2.Visible = value; }
        }

        private void messageProfileExit_Load(object sender, EventArgs e)
        {
            messageFormUD_Load(sender, e);
            messageForm = (MessageForm)ParentForm;
            // A stale Result must not close the editor unsaved when the dialog is closed
            // otherwise; 4 keeps it open.
            MessageForm.Result = 4;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 1;
            messageForm.Close();
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 2;
            messageForm.Close();
        }

        private void btnNotSave_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 3;
            messageForm.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MessageForm.Result = 4;
            messageForm.Close();
        }
    }
}
