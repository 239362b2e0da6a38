/*
 * Reacts to tab changes in the main view by starting or stopping device discovery and preparing
 * the file viewer. Each case fetches view models from the dependency container, so its effect
 * depends on those being the instances bound to the tabs.
 */
using HOBOconnect.Pages;
using LightInject;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Dashboard;
using NordeTor.UI.ViewModels.Devices;
using NordeTor.UI.ViewModels.HoboFileViewer;
using LorraVex;
using LorraVex.Devices;
using System;
using Xamarin.Forms;

namespace HOBOconnect.ViewModels
{
    public class MainViewModel : BaseViewModel, ITabViewModel
    {
        /// <summary>
        /// async void: exceptions after the first await do not reach the caller, and the caller
        /// cannot wait for it to finish.
        /// </summary>
        public async void OnPagechanged(int selectedPageIndex)
        {
            var hoboFileViewModel = Bootstrapper.Container.GetInstance<HOBOFileViewerViewModel>();
            if (!hoboFileViewModel.IsChartRefresing)
            {
                await NavigationService.HideDialog();
            }

            var deviceViewModel = Bootstrapper.Container.GetInstance<DevicesViewModel>();
           var dashboardsViewModel = Bootstrapper.Container.GetInstance<DashboardViewModel>();

            switch (selectedPageIndex)
            {
                case 0:
                    deviceViewModel.StartDiscovery();
                    return;
                case 1:
                    var viewModel = Bootstrapper.Container.GetInstance<HOBOFileViewerViewModel>();

                    if (!viewModel.IsHoboFileOpened)
                        viewModel.OpenDataFileCommand.Execute(null);
                    else
                    {
                        await viewModel.RefreshChartIfUnitsAreChanged();
                    }
                    deviceViewModel.StopDiscovery();
                    dashboardsViewModel.StopDiscovery();
                    break;
                case 2:
                    var dashboardViewModel = Bootstrapper.Container.GetInstance<DashboardViewModel>();
                    // Discovery is switched over only when none is running; otherwise both view
                    // models keep their current state.
                    if (!NorsaFen.Current.IsDiscovering)
                    {
                        deviceViewModel.StopDiscovery();
                        dashboardViewModel.StartDiscovery();
                    }
					return;
            }

            // Reached only for indices other than 0 and 2, either after case 1's break or for an
            // index such as 3. It stops discovery on both screens.
            deviceViewModel.StopDiscovery();
            dashboardsViewModel.StopDiscovery();
        }
    }
}
