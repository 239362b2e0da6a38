namespace HOBOconnect.Droid
{
    /// <summary>
    /// Ids of the resources in this part's Resources folder, as the Android build numbers them
    /// (colors 0x7f05…, drawables 0x7f08…, layouts 0x7f0c…, mipmaps 0x7f0d…, styles 0x7f11…).
    /// The launcher icons and the splash theme are named by MainActivity's Activity attribute.
    /// </summary>
    public partial class Resource
    {
        public partial class Color
        {
            public const int ic_launcher_background = 0x7f050001;
        }

        public partial class Drawable
        {
            public const int ic_launcher_foreground = 0x7f080001;
        }

        public partial class Layout
        {
            public const int Tabbar = 0x7f0c0001;
            public const int Toolbar = 0x7f0c0002;
        }

        public partial class Mipmap
        {
            public const int ic_launcher = 0x7f0d0001;
            public const int ic_launcher_round = 0x7f0d0002;
        }

        public partial class Style
        {
            public const int MainTheme_Base = 0x7f110001;
            public const int MainTheme_Light = 0x7f110002;
            public const int Theme_Splash = 0x7f110003;
        }
    }
}
