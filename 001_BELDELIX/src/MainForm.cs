using System.Windows.Forms;

namespace BELDELIX
{
    public partial class MainForm : Form
    {
        public MainForm() { }
        public void LoadForm(UserControl uc) { }
    }
}
