using System.Drawing;
using System.Windows.Forms;

namespace BELDELIX
{
    public partial class EditPopMenuForm : Form
    {
        public static bool bContextMenuOpen = false;
        public EditPopMenuForm(PlayPanelForm[,] panels) { }
        public Point LocationPT { set { } }
        public string PanelSet1 { get; set; } = "";
        public string PanelSet2 { get; set; } = "";
        public string PanelSet3 { get; set; } = "";
        public int BasePanelSet { get; set; }
        public int CurrentPanelSet { get; set; }
        public bool isPanelList { get; private set; }
        public bool isCurrentChange { get; private set; }
        public bool isBaseChange { get; private set; }
        public bool isCreatePanelSet { get; private set; }
        public bool isCopyPanelSet { get; private set; }
        public bool isDeletePanelSet { get; private set; }
        public int PanelChange { get; private set; }
    }
}
