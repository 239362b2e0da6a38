/*
 * Constants that the app's C# code uses to address drawables, view ids, layouts and styles; each
 * one must equal the id the Android build assigns, or a lookup by id finds the wrong resource or
 * none.
 */
namespace NordeTor.UI.Droid
{
    /// <summary>
    /// Ids of the resources in this part's Resources folder, as the Android build numbers them
    /// (drawables 0x7f08…, ids 0x7f0a…, layouts 0x7f0c… after the app's own two, styles 0x7f11…).
    /// </summary>
    public partial class Resource
    {
        public partial class Drawable
        {
            /// <summary>
            /// The low four hex digits number the entries within a type, here 0x0001 to 0x000e in
            /// case-insensitive name order.
            /// </summary>
            public const int ArrowheadDown = 0x7f080001;
            public const int ArrowheadLeft = 0x7f080002;
            public const int ArrowheadRight = 0x7f080003;
            public const int ArrowheadUp = 0x7f080004;
            public const int Circle = 0x7f080005;
            public const int Diamond = 0x7f080006;
            public const int FilledCircle = 0x7f080007;
            public const int FilledCircleSmall = 0x7f080008;
            public const int ic_launcher_large_itx = 0x7f080009;
            public const int ic_notification = 0x7f08000a;
            public const int Plus = 0x7f08000b;
            public const int searchbar_style = 0x7f08000c;
            public const int Square = 0x7f08000d;
            public const int Xmark = 0x7f08000e;
        }

        public partial class Id
        {
            public const int Chart = 0x7f0a0001;
            public const int listItem = 0x7f0a0002;
        }

        public partial class Layout
        {
            public const int picker_list_item_layout = 0x7f0c0003;
            public const int sci_chart_layout = 0x7f0c0004;
        }

        public partial class Style
        {
            public const int darkAppCompatAlertDialogStyle = 0x7f110001;
            public const int lightAppCompatDialogStyle = 0x7f110002;
            /// <summary>
            /// Numbering restarts for each type, so styles count from 0x0001 just as the other
            /// types do.
            /// </summary>
            public const int SciChart_Bright_Spark = 0x7f110003;
        }
    }
}
