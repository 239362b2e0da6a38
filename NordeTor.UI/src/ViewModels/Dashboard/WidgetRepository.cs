/*
 * Keeps dashboard widgets inside Preferences.Dashboards and converts between stored WidgetDTO
 * records and WidgetViewModel objects. Writes copy the dashboard list, change the widget list of
 * the matching dashboard, and assign the whole list back through Commit. Reads copy the list and
 * map each stored widget of one dashboard to a view model. Widgets are found first by dashboard id
 * and then by widget id. Deleting also publishes a WidgetDeletedMessage after the commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NordeTor.BL.Helpers;

using NordeTor.UI.Models.Chart;
using NordeTor.UI.Utilities;
using System.Collections.ObjectModel;
using NordeTor.UI.Enums;

namespace NordeTor.UI.ViewModels.Dashboard
{
    public class WidgetRepository
    {
        /// <summary>
        /// Guards only the assignment in Commit. Each repository instance has its own lock object,
        /// and the factory creates a new repository for every call.
        /// </summary>
        private object commitLock = new object();

        /// <summary>
        /// A widget with an existing id is replaced at the same index, so widget order is kept; a
        /// new id is appended at the end. A dashboard with the widget's DashboardId is expected to
        /// exist.
        /// </summary>
        public void AddOrUpdateWidget(WidgetViewModel widgetViewModel)
        {
            WidgetDTO widget = GetWidgetDTOByWidgetViewModel(widgetViewModel);

            List<DashboardDTO> dashboards = new List<DashboardDTO>(Preferences.Dashboards);
            DashboardDTO dashboard = dashboards.FirstOrDefault(d => d.Id.Equals(widget.DashboardId));

            if (dashboard.Widgets.Any(d => d.WidgetId.Equals(widget.WidgetId)))
            {
                WidgetDTO wid = dashboard.Widgets.First(d => d.WidgetId.Equals(widget.WidgetId));
                int index = dashboard.Widgets.IndexOf(wid);
                dashboard.Widgets[index] = widget;
            }
            else
            {
                dashboard.Widgets.Add(widget);
            }

            Commit(dashboards);
        }

        public IList<WidgetViewModel> GetWidgets(int dashboardId)
        {
            List<DashboardDTO> dashboards = new List<DashboardDTO>(Preferences.Dashboards);
            DashboardDTO dashboard = dashboards.FirstOrDefault(d => d.Id.Equals(dashboardId));

            // An unknown dashboard id or a missing widget list gives an empty list rather than
            // null.
            List<WidgetDTO> widgets = dashboard?.Widgets;
            IList <WidgetViewModel> widgetViewModel = widgets == null ? new List<WidgetViewModel>() :
                                                                                        widgetViewModel = new List<WidgetViewModel>();
            if (widgets!=null)
            { 
                foreach (WidgetDTO widget in widgets)
                {
                    WidgetViewModel widgetView = GetWidgetViewModelByWidgetDTO(widget);
                    widgetViewModel.Add(widgetView);
                }
                
            }
           

            return widgetViewModel;
        }

        /// <summary>
        /// The add-channels prompt shows only for widgets that are not in edit mode and have no
        /// series yet; HasAnyChannels becomes true once there is at least one series.
        /// </summary>
        private WidgetViewModel GetWidgetViewModelByWidgetDTO(WidgetDTO widget)
        {
            return new WidgetViewModel(widget.WidgetId, widget.DashboardId, widget.WidgetType)
            {
                ChartDataSource = new ObservableCollection<ChartData>(widget.ChartDataSource),
                WidgetName = widget.WidgetName,
                // mark to show add channels UI if there is no channel yet.
                ShowAddChannelsButton = widget.WidgetType != WidgetType.Edit &&
                                         !(widget.ChartDataSource.Count > 0),
                // mark to turn on edit mode.
                HasAnyChannels = widget.ChartDataSource.Count > 0
            };
        }

        public void DeleteWidget(WidgetViewModel widgetViewModel)
        {
            WidgetDTO widgetDTO = GetWidgetDTOByWidgetViewModel(widgetViewModel);
            List<DashboardDTO> dashboards = new List<DashboardDTO>(Preferences.Dashboards);
            DashboardDTO dashboard = dashboards.FirstOrDefault(d => d.Id.Equals(widgetDTO.DashboardId));

            dashboard.Widgets.Remove(widgetDTO);
            Commit(dashboards);
            // Published after the commit with the caller's view model, so listeners receive the
            // same object that was removed.
            GalraLio.AppMessenger.Publish(new WidgetDeletedMessage(widgetViewModel));
        }

        /// <summary>
        /// Replaces the whole Dashboards value in one assignment instead of changing it entry by
        /// entry.
        /// </summary>
        private void Commit(List<DashboardDTO> dashboards)
        {
            lock (commitLock)
            {
                Preferences.Dashboards = dashboards;
            }
        }

        /// <summary>
        /// ToList puts the series into a new list, so later adds or removes on the view model's
        /// collection do not change the DTO. The ChartData objects themselves are shared.
        /// </summary>
        private WidgetDTO GetWidgetDTOByWidgetViewModel(WidgetViewModel widgetViewModel)
        {
            return new WidgetDTO
            {
                ChartDataSource = widgetViewModel.ChartDataSource.ToList(),
                DashboardId = widgetViewModel.DashboardId,
                WidgetId = widgetViewModel.WidgetID,
                WidgetType = widgetViewModel.WidgetType,
                WidgetName = widgetViewModel.WidgetName
            };
        }
    }
}
