/*
 * Message panel hosted in a form: its setters push text and visibility into the label and three
 * buttons, each button records its DialogResult in dlgResult and closes the parent form, and the
 * timer path closes and disposes the parent form and clears Program.bMsgTimer.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    /// <summary>
    /// Program.MessageShow / MessageShow2 のメッセージパネル（OK、はい／いいえ、ボタンなし）
    /// </summary>
    public partial class messageBox : MessageFormUC
    {
        /// <summary>押されたボタン。ボタンを押さずに閉じた場合は No</summary>
        private DialogResult dlgResult = DialogResult.No;

        public messageBox()
        {
            InitializeComponent();
        }

        #region プロパティ
        public string lblMsg_Text { set { lblMsg.Text = value; } }
        public bool btnOK_Visible { set { btnOK.Visible = value; } }
        public bool btnYes_Visible { set { btnYes.Visible = value; } }
        public bool btnNo_Visible { set { btnNo.Visible = value; } }
        public string btnOK_Text { set { btnOK.Text = value; } }
        public string btnYes_Text { set { btnYes.Text = value; } }
        public string btnNo_Text { set { btnNo.Text = value; } }
        /// <summary>
        /// Read-only view of dlgResult; it stays No until a button is pressed.
        /// </summary>
        public DialogResult DlgResult { get { return dlgResult; } }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            dlgResult = DialogResult.OK;
            ParentForm.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            dlgResult = DialogResult.Yes;
            ParentForm.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            dlgResult = DialogResult.No;
            ParentForm.Close();
        }

        /// <summary>
        /// 表示時間が過ぎたらメッセージを閉じる
        /// </summary>
        private void tmMessage_Tick(object sender, EventArgs e)
        {
            // Stopped first so no further Tick reaches a closed, disposed form; the form is held
            // in a local so Close and Dispose act on the same instance.
            tmMessage.Stop();
            Form frm = ParentForm;
            frm.Close();
            frm.Dispose();
            Program.bMsgTimer = false;
        }
    }
}
