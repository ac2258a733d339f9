namespace BELDELIX
{
    public partial class messageProfileExit : MessageFormUC
    {
        public messageProfileExit() { }
        public string lblMsg_Text { set { } }
        public bool pnl1_Visible { set { } }
        public bool pnl2_Visible { set { } }
    }
}
