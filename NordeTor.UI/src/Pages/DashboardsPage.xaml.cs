/*
 * The dashboard page's full-screen button reads the widget from the tapped tile's binding context
 * and passes it to the page view model's open-widget command.
 */
using System;
using NordeTor.UI.ViewModels.Dashboard;
using Xamarin.Forms;

namespace NordeTor.UI.Pages
{
    /// <summary>The dashboard tab: one tile per widget of the stored dashboard.</summary>
    public partial class DashboardsPage : ContentPage
    {
        public DashboardsPage()
        {
            InitializeComponent();
        }

        private void FullScreenClicked(object sender, EventArgs e)
        {
            // A sender whose binding context is not a WidgetViewModel still runs the command, with
            // null as the widget.
            var widget = (sender as BindableObject)?.BindingContext as WidgetViewModel;
            (BindingContext as DashboardViewModel)?.OpenWidgetCommand.Execute(widget);
        }
    }
}
