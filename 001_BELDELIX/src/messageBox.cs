using System.Windows.Forms;

namespace BELDELIX
{
    public partial class messageBox : MessageFormUC
    {
        public Timer tmMessage = new Timer();
        public messageBox() { }
        public string lblMsg_Text { set { } }
        public bool btnOK_Visible { set { } }
        public bool btnYes_Visible { set { } }
        public bool btnNo_Visible { set { } }
        public string btnOK_Text { set { } }
        public string btnYes_Text { set { } }
        public string btnNo_Text { set { } }
        public DialogResult DlgResult { get { return DialogResult.No; } }
    }
}
