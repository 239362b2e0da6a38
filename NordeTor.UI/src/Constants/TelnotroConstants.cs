using Xamarin.Forms;

namespace NordeTor.UI.Constants
{
    public static class TelnotroConstants
    {
        /// <summary>Series colours of the charts, handed out in turn.</summary>
        private static readonly Color[] SeriesColors =
        {
            Color.FromHex("#1F77B4"), Color.FromHex("#FF7F0E"), Color.FromHex("#2CA02C"), Color.FromHex("#D62728"),
            Color.FromHex("#9467BD"), Color.FromHex("#8C564B"), Color.FromHex("#E377C2"), Color.FromHex("#7F7F7F"),
            Color.FromHex("#BCBD22"), Color.FromHex("#17BECF")
        };

        /// <summary>The colour of the series with this index; indexes past the palette wrap around.</summary>
        public static Color GetColor(int index)
        {
            var count = SeriesColors.Length;
            return SeriesColors[((index % count) + count) % count];
        }
    }
}
