using System;
using System.Windows.Forms;

namespace BELDELIX
{
    public partial class SettingPanelForm : Form
    {
        public static bool bOpen = false;
        public event EventHandler InitPanelEvent;
        public SettingPanelForm(PlayPanelForm owner) { }
    }
}
