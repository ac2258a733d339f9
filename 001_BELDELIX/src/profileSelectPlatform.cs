namespace BELDELIX
{
    public partial class profileSelectPlatform : ProfileFormUC
    {
        public profileSelectPlatform() { }
    }
}
