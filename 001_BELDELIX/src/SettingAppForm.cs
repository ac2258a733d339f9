using System.Windows.Forms;

namespace BELDELIX
{
    public partial class SettingAppForm : Form
    {
        public SettingAppForm() { }
    }
}
