/*
 * Code-behind for a cell whose XAML markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.ViewCells.Devices
{
    /// <summary>
    /// DarkTemplateViewCell Cell View
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DarkTemplateViewCell
    {
        public DarkTemplateViewCell()
        {
            // Creates the controls declared in the XAML; without this call the cell stays empty.
            InitializeComponent();
        }
    }
}
