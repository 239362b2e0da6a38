/*
 * Declares an empty ContentView base for popup views, with no behavior.
 */
using Xamarin.Forms;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Resources;


namespace NordeTor.UI.Popups.PopupViews
{
	public class BasePopupView : ContentView
	{
		public BasePopupView()
		{

		}
	}
}
