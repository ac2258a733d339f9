/*
 * Three-way prompt placed on a MessageForm. It derives from UserControl directly, so it has no
 * mouse forwarding. Cancel, Window and All store 0, 1 and 2 in the static MessageForm.Result and
 * then close the form; All gets focus on load.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    public partial class messageReset : UserControl
    {
        private MessageForm messageForm;

        public messageReset()
        {
            InitializeComponent();
        }


        private void messageReset_Load(object sender, System.EventArgs e)
        {
            messageForm = (MessageForm)ParentForm;
            btnAll.Focus();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            MessageForm.Result = 0;
            messageForm.Close();
        }

        private void btnWindow_Click(object sender, System.EventArgs e)
        {
            MessageForm.Result = 1;
            messageForm.Close();
        }

        private void btnAll_Click(object sender, System.EventArgs e)
        {
            MessageForm.Result = 2;
            messageForm.Close();
        }
    }
}
