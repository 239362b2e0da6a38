using System;
using NordeTor.UI.Controls.Components;
using Xamarin.Forms;

namespace NordeTor.UI.Pages.Dashboard.SensorSelector
{
    /// <summary>
    /// Second step of a widget's sensor selector: its name and the legend text of each chosen
    /// channel; back returns to the logger list.
    /// </summary>
    public partial class EditChannels : ContentView, ITelnotroTabView
    {
        public EditChannels()
        {
            InitializeComponent();
        }

        public TelnotroTabView ParentTabView { get; set; }

        private async void BackClicked(object sender, EventArgs e)
        {
            if (ParentTabView != null)
                await ParentTabView.JumpToTab(0, true);
        }
    }
}
