namespace BELDELIX
{
    public partial class messageProfileCopy : MessageFormUC
    {
        public messageProfileCopy() { }
    }
}
