/*
 * Tests FilterOrderByService on hand-built device entries. ProcessFilters applies the selected
 * filters in order: an exclusive one restarts the result from its own matches, and a non-exclusive
 * one adds matches not already present. ProcessOrderBy puts devices into priority buckets sorted
 * by state-change time. ProcessOrderByPickMeOnly sorts by a named property, then moves PickMe
 * devices first. A cancelled token yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices;
using LorraVex.Devices.States;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using NordeTor.BL.Services;
using Xunit;

namespace HOBOconnect.Tests.BL
{
    public class FilterOrderByServiceTests
    {
        /// <summary>
        /// A plain property bag; its commands are never set and its methods do nothing.
        /// </summary>
        private class DeviceInfo : IDeviceInfo
        {
            public IDevice Device { get; set; }
            public string Password { get; set; }
            public bool IsFavourite { get; set; }
            public bool IsInRecoveryMode { get; set; }
            public bool IsGateway { get; set; }
            public string Group { get; set; }
            public bool IsAlarmed { get; set; }
            public PresenseState PresenceState { get; set; }
            public string DeviceName { get; set; }
            public string SerialNumber { get; set; }
            public string ModelNumber => "";
            public DateTime StateChangedTime { get; set; }
            public DeviceStatus DeviceStatus { get; set; }
            public int LoggersInRange { get; set; }
            public GATEWAY_NETWORK_STATUS NetworkStatus { get; set; }
            public GATEWAY_NETWORK_TYPE NetworkType { get; set; }
            public ICommand ConnectCommand { get; set; }
            public ICommand ItemTappedCommand { get; set; }
            public void Refresh(IDevice device) { }
            public void RefreshData() { }
            public Task ShowDevicePasswordPopup() => Task.CompletedTask;
            public void StopConnectionTimer() { }
        }

        /// <summary>
        /// Every device shares the same date and hour, so the minute alone sets the time order:
        /// minute 3 sorts before minute 9.
        /// </summary>
        private static DeviceInfo Info(string name, PresenseState state, int minute = 0, bool alarmed = false, bool recovery = false, bool gateway = false, bool favourite = false)
            => new DeviceInfo { DeviceName = name, PresenceState = state, StateChangedTime = new DateTime(2024, 1, 1, 12, minute, 0), IsAlarmed = alarmed, IsInRecoveryMode = recovery, IsGateway = gateway, IsFavourite = favourite };

        /// <summary>
        /// Wraps a predicate as an already selected filter; exclusive decides whether it replaces
        /// the running result.
        /// </summary>
        private static SelectableData<Filter> Select(Func<IDeviceInfo, bool> predicate, bool exclusive)
            => new SelectableData<Filter> { Data = new Filter { Predicate = predicate }, IsExclusive = exclusive, IsSelected = true };

        /// <summary>
        /// Joins the names in result order, so an assertion checks both which devices came back and
        /// their order.
        /// </summary>
        private static string Names(IEnumerable<IDeviceInfo> devices) => string.Join(",", devices.Select(d => d.DeviceName));

        [Fact]
        public async Task Filters_apply_in_order_an_exclusive_one_replacing_what_came_before()
        {
            var devices = new List<IDeviceInfo>
            {
                Info("alarmed", PresenseState.AlreadyLogging, alarmed: true),
                Info("gateway", PresenseState.AlreadyLogging, gateway: true),
                Info("favourite", PresenseState.AlreadyLogging, favourite: true),
                Info("other", PresenseState.AlreadyLogging),
            };
            // Trace: alarmed gives [alarmed]; the exclusive gateway filter replaces that with
            // [gateway]; favourite adds [favourite], ending as gateway,favourite.
            var filters = new List<SelectableData<Filter>>
            {
                Select(d => d.IsAlarmed, false),
                Select(d => d.IsGateway, true),
                Select(d => d.IsFavourite, false),
            };

            var result = await new FilterOrderByService().ProcessFilters(devices, filters, CancellationToken.None);

            Assert.Equal("gateway,favourite", Names(result));
        }

        [Fact]
        public async Task Non_exclusive_filters_add_their_matches_once()
        {
            var both = Info("both", PresenseState.AlreadyLogging, alarmed: true, favourite: true);
            var devices = new List<IDeviceInfo> { both, Info("alarmed", PresenseState.AlreadyLogging, alarmed: true), Info("other", PresenseState.AlreadyLogging) };
            // "both" matches both filters yet appears once. The first filter's matches come first,
            // and the second adds only devices that are new.
            var filters = new List<SelectableData<Filter>> { Select(d => d.IsAlarmed, false), Select(d => d.IsFavourite, false) };

            var result = await new FilterOrderByService().ProcessFilters(devices, filters, CancellationToken.None);

            Assert.Equal("both,alarmed", Names(result));
        }

        [Fact]
        public async Task Order_by_puts_devices_in_priority_buckets_sorted_by_state_change_time()
        {
            // The result shows the bucket order: PickMe, recovery, alarmed, the two application
            // logging states, not logging, then already logging. Within a bucket, the earlier
            // minute comes first, so canApp-early (3) precedes canApp-late (9).
            var devices = new List<IDeviceInfo>
            {
                Info("logging", PresenseState.AlreadyLogging, 1),
                Info("idle", PresenseState.NothingPossibleNotLogging, 2),
                Info("canApp-late", PresenseState.ApplicationNotPossibleLogging, 9),
                Info("canApp-early", PresenseState.ApplicationPossibleLogging, 3),
                Info("alarmed", PresenseState.AlreadyLogging, 4, alarmed: true),
                Info("recovery", PresenseState.NothingPossibleNotLogging, 5, recovery: true),
                Info("pickme-late", PresenseState.PickMe, 8),
                Info("pickme-early", PresenseState.PickMe, 6, alarmed: true),
            };
            var orderBy = new OrderByMenuItem { PropertyName = "StateChangedTime" };

            var result = await new FilterOrderByService().ProcessOrderBy(devices, orderBy, CancellationToken.None);

            // A device in several buckets keeps only its first place: the alarmed PickMe device
            // stays with PickMe, the recovery device is not listed again among the idle ones.
            Assert.Equal("pickme-early,pickme-late,recovery,alarmed,canApp-early,canApp-late,idle,logging", Names(result));
        }

        [Fact]
        public async Task Pick_me_only_order_sorts_by_the_chosen_property_then_moves_pick_me_devices_first()
        {
            // Sorted by name this is alpha, bravo, charlie, delta; the PickMe devices then move
            // ahead in their sorted order, giving alpha,charlie,bravo,delta.
            var devices = new List<IDeviceInfo>
            {
                Info("delta", PresenseState.AlreadyLogging),
                Info("charlie", PresenseState.PickMe),
                Info("bravo", PresenseState.NothingPossibleNotLogging),
                Info("alpha", PresenseState.PickMe),
            };
            var orderBy = new OrderByMenuItem { PropertyName = "DeviceName" };

            var result = await new FilterOrderByService().ProcessOrderByPickMeOnly(devices, orderBy, CancellationToken.None);

            Assert.Equal("alpha,charlie,bravo,delta", Names(result));
        }

        [Fact]
        public async Task A_cancelled_order_by_gives_an_empty_list()
        {
            var devices = new List<IDeviceInfo> { Info("a", PresenseState.PickMe), Info("b", PresenseState.AlreadyLogging) };
            var cancelled = new CancellationTokenSource();
            // The token is cancelled before the call, and the service returns an empty list rather
            // than throwing.
            cancelled.Cancel();

            var result = await new FilterOrderByService().ProcessOrderBy(devices, new OrderByMenuItem { PropertyName = "DeviceName" }, cancelled.Token);

            Assert.Empty(result);
        }
    }
}
