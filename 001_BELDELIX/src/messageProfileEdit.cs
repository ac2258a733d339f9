namespace BELDELIX
{
    public partial class messageProfileEdit : MessageFormUC
    {
        public messageProfileEdit() { }
    }
}
