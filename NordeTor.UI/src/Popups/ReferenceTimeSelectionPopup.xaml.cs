/*
 * Popup for choosing a reference time. The view model it receives becomes its binding context, and
 * tapping a list item sends that item to the context's ReferenceTimeSelectedCommand. A
 * radio-button handler reacts to check-state changes and reads the option item bound to the
 * button.
 */
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Models.Options;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Syncfusion.ListView.XForms;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
	public partial class ReferenceTimeSelectionPopup : BasePopupPage
	{
		public ReferenceTimeSelectionPopup(ConfigViewCellViewModel vm)
		{
			// Set before InitializeComponent so the bindings created from XAML resolve against
			// this view model straight away.
			BindingContext = vm;
			InitializeComponent();
		}


		/// <summary>
		/// Method to handle when an item is checked
		/// </summary>
		private void OnRadioButtonPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var rButton = sender as TelnotroRadioButton;
			// Other property notifications from the radio button are ignored.
			if (e.PropertyName == "IsChecked")
			{
				if (rButton.IsChecked)
				{
					var container = rButton.BindingContext as IOptionItem;
					if (container == null)
					{
						return; 
					}

				}
			}
		}

	   /// <summary>
	   /// The tapped list item is the command parameter.
	   /// </summary>
	   private void ListView_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			(BindingContext as WaterParameterPopupViewModel).ReferenceTimeSelectedCommand.Execute(e.Item);
		}
	}



	

}
