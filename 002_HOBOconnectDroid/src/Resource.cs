namespace HOBOconnect.Droid
{
    /// <summary>
    /// Ids of the resources in this part's Resources folder, as the Android build numbers them
    /// (layouts 0x7f0c…, styles 0x7f11…).
    /// </summary>
    public partial class Resource
    {
        public partial class Layout
        {
            public const int Tabbar = 0x7f0c0001;
            public const int Toolbar = 0x7f0c0002;
        }

        public partial class Style
        {
            public const int MainTheme_Base = 0x7f110001;
            public const int MainTheme_Light = 0x7f110002;
            public const int Theme_Splash = 0x7f110003;
        }
    }
}
