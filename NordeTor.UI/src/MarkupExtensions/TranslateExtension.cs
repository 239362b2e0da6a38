using System;
using NordeTor.UI.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.MarkupExtensions
{
    /// <summary>
    /// XAML markup extension ({i18n:Translate Key}) that looks a key up in AppResources for the
    /// current AppResources.Culture. Works without a service provider, so code can call it too.
    /// An unknown key is shown as the key itself.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return string.Empty;
            }
            return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
