namespace BELDELIX
{
    public partial class messageDiplayScale : MessageFormUC
    {
        public messageDiplayScale() { }
    }
}
