using System.Windows.Forms;

namespace BELDELIX
{
    public partial class ProfileForm : Form
    {
        public static int Result = 0;
        public bool isNameOnly = false;
        public ProfileForm() { }
        public void LoadForm(UserControl uc) { }
        public void frmMouseeDown(object sender, MouseEventArgs e) { }
        public void mouseMove(object sender, MouseEventArgs e) { }
        public void frmMouseUp(object sender, MouseEventArgs e) { }
    }
}
