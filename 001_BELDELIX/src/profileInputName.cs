namespace BELDELIX
{
    public partial class profileInputName : ProfileFormUC
    {
        public profileInputName() { }
    }
}
