/*
 * Code-behind for a XAML content view that only loads its markup when constructed.
 */
using NordeTor.UI.Controls.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
	public partial class EthernetConfigView : ContentView
	{
		public EthernetConfigView ()
		{
			InitializeComponent ();
		}
	}
}
