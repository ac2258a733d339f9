using System.Windows.Forms;

namespace BELDELIX
{
    public partial class SettingProfileForm : Form
    {
        public SettingProfileForm(string profileName) { }
    }
}
