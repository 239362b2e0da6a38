using Xamarin.Forms;

namespace NordeTor.UI.Views
{
    /// <summary>
    /// Card of human comfort details; the device card renderer reacts to its Width and Height changes.
    /// </summary>
    public class HumanComfortDetailsView : ContentView
    {
    }
}
