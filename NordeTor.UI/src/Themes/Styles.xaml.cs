/*
 * Code-behind that builds a XAML-compiled resource dictionary when instantiated.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Themes
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class Styles : ResourceDictionary
  {
    public Styles()
    {
      // Without this call, the dictionary holds none of its XAML-declared resources.
      InitializeComponent();
    }
  }
}
