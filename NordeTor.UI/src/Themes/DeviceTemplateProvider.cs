/*
 * Supplies dark and light data templates, each built on its own device view cell type.
 */
using Xamarin.Forms;
using NordeTor.UI.Interfaces;
using NordeTor.UI.ViewCells.Devices;

namespace NordeTor.UI.Themes
{
	public class DeviceTemplateProvider : IDeviceTemplateProvider
	{
		public DataTemplate DarkTemplate 
		{
			// Each get returns a new DataTemplate instance rather than a shared one.
			get{ return new DataTemplate(typeof(DarkTemplateViewCell)); }
		}

		public DataTemplate LightTemplate
		{
			get{ return new DataTemplate(typeof(LightTemplateViewCell)); }
		}
	}
}
