using System.Windows.Forms;

namespace BELDELIX
{
    public partial class MessageForm : Form
    {
        public static int Result = 0;
        public MessageForm() { }
        public void LoadForm(UserControl uc) { }
        public void frmMouseeDown(object sender, MouseEventArgs e) { }
        public void frmMouseMove(object sender, MouseEventArgs e) { }
        public void frmMouseUp(object sender, MouseEventArgs e) { }
    }
}
