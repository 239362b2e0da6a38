/*
 * Code-behind for a second cell, its XAML also compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.ViewCells.Devices
{
    /// <summary>
    /// LightTemplateViewCell View
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LightTemplateViewCell
    {
        public LightTemplateViewCell()
        {
            // Loads the layout declared in the XAML before the cell is shown.
            InitializeComponent();
        }
    }
}
