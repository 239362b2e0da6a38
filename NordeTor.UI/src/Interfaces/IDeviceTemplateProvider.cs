using Xamarin.Forms;

namespace NordeTor.UI.Interfaces
{
    /// <summary>Device list cell templates of the dark and the light theme.</summary>
    public interface IDeviceTemplateProvider
    {
        DataTemplate DarkTemplate { get; }
        DataTemplate LightTemplate { get; }
    }
}
