using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// List view of the device list: keeps no selection, so tapping a device runs its own command
    /// and the row does not stay highlighted.
    /// </summary>
    public class TelnotroListView : ListView
    {
        public TelnotroListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            ItemTapped += (sender, e) => SelectedItem = null;
        }
    }
}
