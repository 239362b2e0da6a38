using LorraVex.Common;
using Xamarin.Forms;

namespace NordeTor.UI.Models.Chart
{
    /// <summary>
    /// One entry of a data file chart's show/hide list: a channel's series, or all event markers
    /// (its tag is then the events title).
    /// </summary>
    public class EventAndChannelInformation : ObservableObject
    {
        private bool _visible;

        public string Tag { get; set; }

        public string Title { get; set; }

        public Color Color { get; set; }

        public bool Visible
        {
            get => _visible;
            set => SetProperty(ref _visible, value);
        }
    }
}
