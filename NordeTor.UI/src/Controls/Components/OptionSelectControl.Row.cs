/*
 * Constructor half of a Xamarin.Forms content view whose XAML is compiled at build time.
 */
using NordeTor.UI.HelperClasses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionSelectControl : ContentView
    {
        
        public OptionSelectControl()
        {
            // Builds the XAML-declared child elements; named elements stay null until this runs.
            InitializeComponent();
        }
        
    }
}
