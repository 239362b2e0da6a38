using LightInject;
using NordeTor.BL.Messages;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Utilities;
using Xamarin.Forms;

namespace NordeTor.UI.Themes
{
    /// <summary>
    /// Picks the device cell template of the current theme from the registered template provider.
    /// </summary>
    public class ThemeBaseDataTemplateSelector : DataTemplateSelector
    {
        private DataTemplate _darkTemplate;
        private DataTemplate _lightTemplate;

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // A selector must hand out the same template instance for the same kind of item, so
            // each template is taken from the provider once.
            if (ThemeManager.GetCurrentTheme() == Theme.Dark)
                return _darkTemplate ?? (_darkTemplate = Bootstrapper.Container.GetInstance<IDeviceTemplateProvider>().DarkTemplate);
            return _lightTemplate ?? (_lightTemplate = Bootstrapper.Container.GetInstance<IDeviceTemplateProvider>().LightTemplate);
        }
    }
}
