/*
 * Code-behind for the export-type popup. It builds the ExportToExcel label from a fixed character
 * prefix plus the localized text, and its OK button navigates back through the navigation service.
 */
using System;
using LightInject;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class ExportTypePopupView : ContentView
    {
        public string ExportToExcel { get; private set; }

        /// <summary>
        /// Resolved from the container on each read rather than stored.
        /// </summary>
        private HOBOFileViewerViewModel HOBOFileViewerViewModel => Bootstrapper.Container.GetInstance<HOBOFileViewerViewModel>();

        public ExportTypePopupView()
        {
            InitializeComponent();
            ExportToExcel = "\uE91F " + AppResources.ExportToXLSX;
        }

        private void OKClicked(object sender, EventArgs e)
        {
            var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();
            navigationService.NavigateBack();
        }
    }
}
