/*
 * Keeps two device collections: Devices, which GenerateDeviceInfoView fills from discovery
 * updates, and FilteredDevices, the list shown, which is replaced whole rather than edited. Every
 * change of search text, filters, sort order or devices follows one path. GetFilteredDevices
 * copies Devices under lockFilteredList and applies the selected filters and the search to that
 * copy. PerformOrderBy then sorts on a worker thread and publishes the result on the main thread,
 * keeping only the newest run. Subclasses supply the filter and sort lists, turn devices into
 * device infos, and refresh devices already listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Command = NordeTor.UI.Utilities.Command;
using Device = Xamarin.Forms.Device;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// A list of discovered devices that the user can search, filter and sort. Devices holds every
    /// device seen; FilteredDevices is what the list shows: the devices that pass the selected
    /// filters and the search text, in the selected order. Filter and sort choices are kept in the
    /// preferences.
    /// </summary>
    public abstract class BaseDevicesViewModel : BaseViewModel
    {
        protected readonly IFilterService _filterService;
        protected readonly IKeyboardService _keyboardService;
        /// <summary>
        /// Guards Devices while it is copied for filtering or added to, and FilteredDevices while
        /// it is replaced; GetFilteredDevices, PerformOrderBy and GenerateDeviceInfoView all take
        /// it.
        /// </summary>
        protected readonly object lockFilteredList = new object();
        /// <summary>
        /// Belongs to the newest PerformOrderBy run; each call cancels the previous source and
        /// stores a new one.
        /// </summary>
        private CancellationTokenSource _orderByCancellation = new CancellationTokenSource();

        private ObservableCollection<IDeviceInfo> _devices = new ObservableCollection<IDeviceInfo>();
        private ObservableCollection<IDeviceInfo> _filteredDevices = new ObservableCollection<IDeviceInfo>();
        private ObservableCollection<SelectableData<Filter>> _filters;
        private List<SelectableData<OrderByMenuItem>> _orderbyItems;
        private string _searchText = string.Empty;
        private string _placeHolderText;
        private string _selectedFiltersInText;
        private string _noDevicesFoundMessage;
        private bool _shouldShowDevicesList;
        private bool _showNoDeviceFoundMessage;

        protected BaseDevicesViewModel(IFilterService filterService, IKeyboardService keyboardService)
        {
            _filterService = filterService;
            _keyboardService = keyboardService;
            // Both popups are opened through ShowPopup, which passes this view model along to the
            // navigation service.
            OnFilterTappedCommand = new Command(async _ => await ShowPopup("DevicesFilterPopup"));
            OrderByTappedCommand = new Command(async _ => await ShowPopup("OrderByPopup"));
            ApplyFilterCommand = new Command(ApplyFilters);
            OrderByCommand = new Command(ApplyOrderBy);
        }

        public ObservableCollection<IDeviceInfo> Devices { get => _devices; set => SetProperty(ref _devices, value); }

        public ObservableCollection<IDeviceInfo> FilteredDevices
        {
            get => _filteredDevices;
            set
            {
                // Replacing the list also refreshes the footer, whose visibility and count derive
                // from FilteredDevices.
                SetProperty(ref _filteredDevices, value);
                OnPropertyChanged(nameof(IsFooterVisible));
                OnPropertyChanged(nameof(FooterDeviceCount));
            }
        }

        public ObservableCollection<SelectableData<Filter>> Filters { get => _filters; set => SetProperty(ref _filters, value); }
        public List<SelectableData<OrderByMenuItem>> OrderbyItems { get => _orderbyItems; set => SetProperty(ref _orderbyItems, value); }
        /// <summary>
        /// Derived from OrderbyItems, so it raises no change of its own; OnOrderBySelected raises
        /// it by name.
        /// </summary>
        public SelectableData<OrderByMenuItem> SelectedOrderByItem => OrderbyItems?.FirstOrDefault(o => o.IsSelected);

        /// <summary>
        /// Null becomes an empty string, so SearchText is never null when GetFilteredDevices reads
        /// it.
        /// </summary>
        public string SearchText { get => _searchText; set => SetProperty(ref _searchText, value ?? string.Empty); }
        public string PlaceHolderText { get => _placeHolderText; set => SetProperty(ref _placeHolderText, value); }
        public string SelectedFiltersInText { get => _selectedFiltersInText; set => SetProperty(ref _selectedFiltersInText, value); }
        public string NoDevicesFoundMessage { get => _noDevicesFoundMessage; set => SetProperty(ref _noDevicesFoundMessage, value); }
        public string LoadingMessage => AppResources.MessageScanningForTelnotroLogger;
        public bool ShouldShowDevicesList { get => _shouldShowDevicesList; set => SetProperty(ref _shouldShowDevicesList, value); }
        public bool ShowNoDeviceFoundMessage { get => _showNoDeviceFoundMessage; set => SetProperty(ref _showNoDeviceFoundMessage, value); }
        public bool IsFooterVisible => FilteredDevices != null && FilteredDevices.Count > 0;
        /// <summary>
        /// Shown count over total count: for example, 3 matching out of 10 discovered gives "3 /
        /// 10".
        /// </summary>
        public string FooterDeviceCount => $"{FilteredDevices?.Count ?? 0} / {Devices?.Count ?? 0}";

        public ICommand OnFilterTappedCommand { get; set; }
        public ICommand OrderByTappedCommand { get; set; }
        public ICommand ApplyFilterCommand { get; set; }
        public ICommand OrderByCommand { get; set; }

        protected abstract Task InitializeFilters();
        protected abstract List<SelectableData<OrderByMenuItem>> GetOrderByFilterList();
        protected abstract ObservableCollection<SelectableData<Filter>> GetFiltersForDevices();
        protected abstract void ShouldShowScanningAnimation();
        protected abstract void OnDeviceUpdate(int deviceToUpdateIndex, IDevice updatedDevice);
        protected abstract IDeviceInfo GetDeviceInfo(IDevice updatedDevice);

        public override void OnAppearing()
        {
            base.OnAppearing();
            // Filters load in the background the first time the page appears; ShowPopup waits for
            // them if they are still missing.
            if (Filters == null)
                CommandUtility.SafeFireAndForget(InitializeFilters());
        }

        private async Task ShowPopup(string popupKey)
        {
            _keyboardService?.HideKeyboard();
            if (Filters == null)
                await InitializeFilters();
            await NavigationService.NavigateToAsync(popupKey, DisplayType.Popup, this);
        }

        /// <summary>"My devices": the devices this app has connected to before.</summary>
        protected bool MyDevicesPredicate(IDeviceInfo deviceInfo)
        {
            // A device counts as known when any entry in Preferences.ConnectedDevices has the same
            // serial number.
            return Preferences.ConnectedDevices.Any(d => d.SerialNumber == deviceInfo.SerialNumber);
        }

        /// <summary>
        /// Shows the chosen filters in the search bar's placeholder, e.g. "Loggers, Favorite | Name".
        /// </summary>
        public void SetOrderByAndFilterText()
        {
            // With nothing selected this gives an empty string, and with no sort order chosen the
            // placeholder is the filter list alone.
            var selectedFilters = Filters?.Where(f => f.IsSelected).Select(f => f.Data.DisplayName).ToList() ?? new List<string>();
            SelectedFiltersInText = string.Join(", ", selectedFilters);
            var orderBy = SelectedOrderByItem?.Data.DisplayString;
            PlaceHolderText = string.IsNullOrEmpty(orderBy) ? SelectedFiltersInText : $"{SelectedFiltersInText} | {orderBy}";
        }

        /// <summary>
        /// An exclusive filter (All) stands alone: choosing it clears the others, choosing any other
        /// clears it, and clearing the last one chooses it again.
        /// </summary>
        public void OnFilterSelected(SelectableData<Filter> selectedFilter)
        {
            if (Filters == null || selectedFilter == null)
                return;
            if (selectedFilter.IsSelected)
            {
                // IsSelected already holds the new state here. Take All (exclusive), Loggers and
                // Favorite: selecting Loggers clears only All, because Loggers is not exclusive,
                // while selecting All clears both others.
                foreach (var filter in Filters.Where(f => f != selectedFilter && (selectedFilter.IsExclusive || f.IsExclusive)))
                    filter.IsSelected = false;
            }
            else if (!Filters.Any(f => f.IsSelected))
            {
                // Reached when a filter was just cleared and none is left selected; if no filter
                // is exclusive, the selection stays empty.
                var exclusive = Filters.FirstOrDefault(f => f.IsExclusive);
                if (exclusive != null)
                    exclusive.IsSelected = true;
            }
        }

        /// <summary>Only one sort order is chosen at a time.</summary>
        public void OnOrderBySelected(SelectableData<OrderByMenuItem> selectedOrderBy)
        {
            if (OrderbyItems == null || selectedOrderBy == null)
                return;
            // Selects the tapped item and clears every other, so at most one order is active.
            foreach (var item in OrderbyItems)
                item.IsSelected = item == selectedOrderBy;
            OnPropertyChanged(nameof(SelectedOrderByItem));
        }

        private void ApplyFilters(object obj)
        {
            // Stores only the selected filters, whereas ApplyOrderBy stores the whole order list
            // with its flags.
            Preferences.CurrentFilters = Filters.Where(f => f.IsSelected).ToList();
            SetOrderByAndFilterText();
            RefreshFilteredDevices();
        }

        private void ApplyOrderBy(object obj)
        {
            // The command parameter may be the tapped item; any other parameter just saves and
            // applies the current choice.
            if (obj is SelectableData<OrderByMenuItem> orderBy)
                OnOrderBySelected(orderBy);
            Preferences.CurrentOrderByItems = OrderbyItems;
            SetOrderByAndFilterText();
            RefreshFilteredDevices();
        }

        public void SearchTextChanged(string searchText)
        {
            SearchText = searchText;
            RefreshFilteredDevices();
        }

        protected void RefreshFilteredDevices()
        {
            // Filtering and sorting run off the calling thread; the result reaches the list later
            // through PerformOrderBy.
            Task.Run(async () => PerformOrderBy(await GetFilteredDevices(Devices, Filters)));
        }

        /// <summary>
        /// The devices that pass the selected filters and whose name, serial number or model
        /// contains the search text (any case).
        /// </summary>
        protected async Task<IList<IDeviceInfo>> GetFilteredDevices(IList<IDeviceInfo> devices, IList<SelectableData<Filter>> filters)
        {
            IList<IDeviceInfo> snapshot;
            // Filtering works on a copy taken under the lock, so devices that
            // GenerateDeviceInfoView adds meanwhile do not disturb the enumeration.
            lock (lockFilteredList)
            {
                snapshot = devices.ToList();
            }
            var selectedFilters = filters?.Where(f => f.IsSelected).ToList() ?? new List<SelectableData<Filter>>();
            // Filtering takes no cancellation; only the later sort is superseded by newer runs.
            var filtered = await _filterService.ProcessFilters(snapshot, selectedFilters, CancellationToken.None);
            if (string.IsNullOrWhiteSpace(SearchText))
                return filtered;
            // The search trims surrounding spaces and ignores case, so " ab12 " matches the serial
            // number AB1234. A device whose name, serial number and model are all null never
            // matches a search.
            var search = SearchText.Trim();
            return filtered.Where(d => Contains(d.DeviceName, search) || Contains(d.SerialNumber, search) || Contains(d.ModelNumber, search)).ToList();
        }

        private static bool Contains(string text, string search)
        {
            return text != null && text.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Sorts the list by the chosen order and shows it; a newer call cancels one still running.
        /// </summary>
        protected void PerformOrderBy(IList<IDeviceInfo> devices)
        {
            // Cancels the run still in progress before starting this one, so a sort of older input
            // cannot overwrite a newer list.
            _orderByCancellation.Cancel();
            var cancellation = _orderByCancellation = new CancellationTokenSource();
            // The sort order is read now, on the calling thread, not when the worker starts.
            var orderBy = SelectedOrderByItem?.Data;
            Task.Run(async () =>
            {
                // With no sort order chosen, the list keeps the order that filtering produced.
                var ordered = orderBy == null ? devices : await _filterService.ProcessOrderBy(devices, orderBy, cancellation.Token);
                if (cancellation.IsCancellationRequested)
                    return;
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Checked again on the main thread, because a newer call may have started
                    // while this update waited to be dispatched.
                    if (cancellation.IsCancellationRequested)
                        return;
                    lock (lockFilteredList)
                    {
                        // Replaced under the same lock that the filtering copy takes; the setter
                        // also refreshes the footer.
                        FilteredDevices = new ObservableCollection<IDeviceInfo>(ordered);
                    }
                    ShouldShowScanningAnimation();
                });
            });
        }

        /// <summary>
        /// Takes a discovery update: a device already listed is refreshed, a new one is added (with
        /// a filter for its group), then the list is filtered and sorted again.
        /// </summary>
        protected async void GenerateDeviceInfoView<T>(IList<IDevice> discoveredDevices) where T : IDeviceInfo
        {
            if (discoveredDevices == null)
                return;
            lock (lockFilteredList)
            {
                foreach (var device in discoveredDevices)
                {
                    // Devices are matched by DeviceAddress; a match is refreshed in place through
                    // OnDeviceUpdate with its index and is never added twice.
                    var known = Devices.FirstOrDefault(d => d.Device.DeviceAddress == device.DeviceAddress);
                    if (known != null)
                    {
                        OnDeviceUpdate(Devices.IndexOf(known), device);
                        continue;
                    }
                    var deviceInfo = GetDeviceInfo(device);
                    // A device that the subclass turns into no info is skipped and not listed.
                    if (deviceInfo == null)
                        continue;
                    Devices.Add(deviceInfo);
                    // A group gets a filter only when filters are loaded and no filter has exactly
                    // that display name.
                    if (Filters != null && !string.IsNullOrEmpty(deviceInfo.Group) && !Filters.Any(f => f.Data.DisplayName.Equals(deviceInfo.Group)))
                        AddDeviceGroupToTheFiltersList(deviceInfo);
                }
            }
            // The filter and sort run after the lock is released, on the updated Devices.
            PerformOrderBy(await GetFilteredDevices(Devices, Filters));
        }

        /// <summary>Adds a filter that keeps the devices of this device's group.</summary>
        protected void AddDeviceGroupToTheFiltersList(IDeviceInfo deviceInfo)
        {
            var group = deviceInfo.Group;
            if (string.IsNullOrEmpty(group) || Filters == null)
                return;
            // Ids continue from the current count: with four filters the new one gets Id 5. It
            // starts unselected and can combine with other filters.
            var filter = new SelectableData<Filter>
            {
                Data = new Filter { Id = Filters.Count + 1, DisplayName = group, Predicate = x => x.Group == group },
                IsSelected = false,
                IsExclusive = false,
            };
            // The filter is added on the main thread, so it appears in Filters after this method
            // returns.
            Device.BeginInvokeOnMainThread(() => Filters.Add(filter));
        }
    }
}
