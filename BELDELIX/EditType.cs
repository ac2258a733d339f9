namespace BELDELIX
{
    /// <summary>
    /// ProfileType.EditFlg values: what the profile selection screen does with the chosen profile.
    /// </summary>
    public static class EditType
    {
        public const int Play = 0;
        public const int RenameDelete = 1;
        public const int Export = 2;
        public const int Copy = 3;
    }
}
