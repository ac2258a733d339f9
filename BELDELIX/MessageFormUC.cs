/*
 * Base user control for content shown on a MessageForm. It passes its own mouse down, move and up
 * events to the form's frmMouseeDown, frmMouseMove and frmMouseUp handlers. The form reference
 * comes either from setMessageForm or from ParentForm through the protected load helper. It must
 * be set before the first mouse event reaches a handler.
 */
using System.Windows.Forms;

namespace BELDELIX
{
    public class MessageFormUC : FCEAUC
    {
        private MessageForm messageForm;

        public MessageFormUC()
        {
            this.MouseDown += new MouseEventHandler(MessageFormUC_MouseDown);
            this.MouseMove += new MouseEventHandler(MessageFormUC_MouseMove);
            this.MouseUp += new MouseEventHandler(MessageFormUC_MouseUp);
        }

        private void MessageFormUC_Load(object sender, System.EventArgs e)
        {
            // The cast needs the parent to be a MessageForm; any other parent form type throws
            // InvalidCastException.
            messageForm = (MessageForm)ParentForm;
        }

        /// <summary>
        /// Derived controls call this from their own Load handler so the base gets the form
        /// reference for its mouse forwarding.
        /// </summary>
        protected void messageFormUD_Load(object sender, System.EventArgs e)
        {
            MessageFormUC_Load(sender, e);
        }

        /// <summary>
        /// メッセージフォーム設定
        /// </summary>
        /// <param name="frm"></param>
        public void setMessageForm(MessageForm frm)
        {
            messageForm = frm;
        }

        /// <summary>
        /// マウスアップイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageFormUC_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageForm.frmMouseUp(sender, e);
        }

        /// <summary>
        /// マウスムーブイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageFormUC_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageForm.frmMouseMove(sender, e);
        }

        /// <summary>
        /// マウスダウンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageFormUC_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            messageForm.frmMouseeDown(sender, e);
        }
    }
}
