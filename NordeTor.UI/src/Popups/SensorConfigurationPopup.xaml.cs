/*
 * Popup for editing a sensor's configuration. The view model is flagged as initialising before the
 * XAML loads and is attached later on the main thread. Attaching it builds one view per entry in
 * the "CustomConfigurations" config list. The flag is cleared when the appearing animation ends.
 * Sensor-name edits are forwarded only when they contain no forbidden characters.
 */
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Models;
using NordeTor.UI.Models.Options;
using NordeTor.UI.Utilities.DynamicUI;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace NordeTor.UI.Popups
{
	public partial class SensorConfigurationPopup : BasePopupPage
    {
		public SensorConfigurationPopup()
		{
			InitializeComponent();
		}

		public SensorConfigurationPopup(ConfigViewCellViewModel Vm)
        {
			(Vm as SensorConfigViewCellViewModel).IsInitialising = true;
			InitializeComponent();

			// Posted to the main-thread queue, so the assignment, and the OnBindingContextChanged
			// it triggers, run after the constructor returns.
			Device.BeginInvokeOnMainThread(() =>
			{
				BindingContext = Vm;
			});
		}

		protected override void OnAppearingAnimationEnd()
		{
			base.OnAppearingAnimationEnd();
			(BindingContext as SensorConfigViewCellViewModel).IsInitialising = false;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// With no such key, no custom views are added.
			if ((BindingContext as SensorConfigViewCellViewModel).Config.ContainsKey("CustomConfigurations"))
			{
				var confs = ((BindingContext as SensorConfigViewCellViewModel).Config["CustomConfigurations"]) as List<object>;
				foreach (var r in confs)
				{


					// Each entry's string form selects both the view type here and its view model
					// below.
					var uiFaceB = UIFactory.GetView(r.ToString());

					uiFaceB.BindingContext = (BindingContext as SensorConfigViewCellViewModel).GetCustomConfigVM(r.ToString());

					customConfigurationContainer.Children.Add(uiFaceB);
				}
			}
		}

		private void entryValue_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (e.NewTextValue == null) return;
			// Matches any one of * | : " < > ? / \. For example, typing "a/b" after "a/" matches,
			// so the view model never sees the name.
			if (!Regex.IsMatch(e.NewTextValue, @"[*|:""<>?/\\]"))
			{
				(BindingContext as SensorConfigViewCellViewModel).SensorNameChanged(e.NewTextValue);
			} else
            {
				// Restores the previous text, which raises TextChanged again with a value that
				// passes the check.
				sensorNameEntry.Text = e.OldTextValue;
            }

		}

	}
}
