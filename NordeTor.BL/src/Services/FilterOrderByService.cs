/*
 * Filters and sorts lists of IDeviceInfo on a pool thread, honouring a CancellationToken.
 * Filtering combines the filter groups in list order. Sorting first orders devices by a property
 * path named in the selected OrderByMenuItem, resolved by reflection. The sorted list then either
 * has its PickMe devices moved to the front or is regrouped into presence-state categories.
 * Sorting methods that see cancellation return an empty list instead of a partial result.
 */
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace NordeTor.BL.Services
{
    public class FilterOrderByService
      : IFilterService
    {
        /// <summary>
        /// Filter device list based on selected filters
        /// </summary>
        /// <param name="devices">list of devices</param>
        /// <param name="filters">filter items list</param>
        public async Task<IList<IDeviceInfo>> ProcessFilters(IList<IDeviceInfo> devices, IList<SelectableData<Filter>> filters, CancellationToken token)
        {
            // A token already cancelled on entry returns the input unfiltered, as does an empty
            // filter list.
            if (token.IsCancellationRequested)
                return devices;

            if (filters.Count <= 0)
            {
                return devices;
            }

            var result = new List<IDeviceInfo>();

            await Task.Run(() =>
            {
                // An exclusive group replaces everything gathered so far, while other groups are
                // unioned in. For example, [A, B exclusive, C] gives A, then B alone, then B∪C;
                // Union drops duplicates.
                foreach (var group in filters)
                {
                    var dGroup = devices.Where(group.Data.Predicate).ToList();

                    if (group.IsExclusive)
                    {
                        result = dGroup;
                    }
                    else
                    {
                        result = result.Union(dGroup).ToList();
                    }
                }
            });
            return result;
        }

        /// <summary>
        /// Sort devices
        /// </summary>
        /// <param name="devices">list of devices</param>
        /// <param name="selectedOrderBy">current orderby item</param>
        public async Task<IList<IDeviceInfo>> ProcessOrderByPickMeOnly(IList<IDeviceInfo> devices, OrderByMenuItem selectedOrderBy, CancellationToken token)
        {
            return await Task.Run(() =>
            {
                IList<IDeviceInfo> byCategory = OrderBySelectedOrderByItem(selectedOrderBy, devices, token);
                // Checking between the two passes means a cancelled sort yields an empty list
                // rather than a half-ordered one.
                if (token.IsCancellationRequested)
                    return new List<IDeviceInfo>();
                IList<IDeviceInfo> byPickMe = OrderByPickMeCategory(byCategory, selectedOrderBy, token);
                return byPickMe;
            });
        }

        public async Task<IList<IDeviceInfo>> ProcessOrderBy(IList<IDeviceInfo> devices, OrderByMenuItem selectedOrderBy, CancellationToken token)
        {
            return await Task.Run(() =>
            {
                IList<IDeviceInfo> byCategory = OrderBySelectedOrderByItem(selectedOrderBy, devices, token);
                if (token.IsCancellationRequested)
                    return new List<IDeviceInfo>();
                return OrderByCategory(byCategory, selectedOrderBy, token);
            });
        }

        private IList<IDeviceInfo> OrderByPickMeCategory(IList<IDeviceInfo> devices, OrderByMenuItem selectedOrderBy, CancellationToken token)
        {
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            var sortedList = new List<IDeviceInfo>();
            var pickMeList = new List<IDeviceInfo>();

            // check if the filter is pickme
            IEnumerable<IDeviceInfo> p = devices.Where(d => d.PresenceState == LorraVex.Devices.PresenseState.PickMe);
            
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            // if yes then reorder
            pickMeList.AddRange(p);
            pickMeList.AddRange(devices);
            // Distinct keeps each device's first occurrence, so the PickMe devices lead and the
            // rest keep the sorted order; for example, [a, b(PickMe), c] becomes [b, a, b, c] and
            // then [b, a, c].
            return new List<IDeviceInfo>(pickMeList.Distinct());
        }

        private IList<IDeviceInfo> OrderBySelectedOrderByItem(OrderByMenuItem selectedOrderBy, IList<IDeviceInfo> devices, CancellationToken token)
        {
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            // With no order-by item, the same list instance comes back unsorted.
            if (selectedOrderBy == null)
            {
                return devices;
            }
            string orderByPropertyName = selectedOrderBy.PropertyName;
            // A missing property, or a null value partway along the path, yields a null key, and
            // the default comparer sorts null keys before all others.
            object dynamicSorter(IDeviceInfo f) => dynamicSortHelper(f, orderByPropertyName);

            object dynamicSortHelper(object source, string propertyName)
            {
                // Splits at the first dot only, so "A.B.C" resolves "A", then "B.C" on that
                // result.
                if (propertyName.Contains("."))
                {
                    var pathParts = propertyName.Split(new char[] { '.' }, 2);
                    var intermadiate = dynamicSortHelper(source, pathParts[0]);
                    return dynamicSortHelper(intermadiate, pathParts[1]);
                }
                else
                {
                    if (source == null)
                        return null;
                    // The lookup uses the runtime type, so public properties of the concrete class
                    // are reachable even when IDeviceInfo lacks them.
                    var property = source.GetType().GetProperty(propertyName);
                    return property != null ? property.GetValue(source, null) : null;
                }
            }

            // OrderBy is stable, so devices with equal keys keep their input order; the sort runs
            // here, before the token checks below.
            var sortedList = new ObservableCollection<IDeviceInfo>(devices.OrderBy(dynamicSorter));
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            return sortedList;
        }

        private IList<IDeviceInfo> OrderByCategory(IList<IDeviceInfo> devices, OrderByMenuItem selectedOrderBy, CancellationToken token)
        {
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            var sortedList = new List<IDeviceInfo>();
            var pickMeList = new List<IDeviceInfo>();
            IOrderedEnumerable<IDeviceInfo> orderdDevices = devices.OrderBy(x => x.PresenceState);
            // Each group uses Where over the property-sorted list, so each one keeps that order
            // unless it is re-sorted below. A device in none of the six groups is left out of the
            // result.
            IEnumerable<IDeviceInfo> pickmeDevices = devices.Where(d => d.PresenceState == LorraVex.Devices.PresenseState.PickMe);
            IEnumerable<IDeviceInfo> recoveryDevices = devices.Where(d => d.IsInRecoveryMode);
            IEnumerable<IDeviceInfo> alarmDevices = devices.Where(d => d.IsAlarmed);
            IEnumerable<IDeviceInfo> canAppDevices = devices.Where(d => d.PresenceState == LorraVex.Devices.PresenseState.ApplicationPossibleLogging || d.PresenceState == LorraVex.Devices.PresenseState.ApplicationNotPossibleLogging);
            IEnumerable<IDeviceInfo> idleDevices = devices.Where(d => d.PresenceState == LorraVex.Devices.PresenseState.NothingPossibleNotLogging);
            IEnumerable<IDeviceInfo> loggingDevices = devices.Where(d => d.PresenceState == LorraVex.Devices.PresenseState.AlreadyLogging);
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            // Only a StateChangedTime sort re-sorts each group by that time, oldest first.
            if (selectedOrderBy.PropertyName == "StateChangedTime")
            {
                pickmeDevices = pickmeDevices.OrderBy(d => d.StateChangedTime);
                recoveryDevices = recoveryDevices.OrderBy(d => d.StateChangedTime);
                alarmDevices = alarmDevices.OrderBy(d => d.StateChangedTime);
                canAppDevices = canAppDevices.OrderBy(d => d.StateChangedTime);
                idleDevices = idleDevices.OrderBy(d => d.StateChangedTime);
                loggingDevices = loggingDevices.OrderBy(d => d.StateChangedTime);
            }
            if (token.IsCancellationRequested)
                return new List<IDeviceInfo>();
            // Add them in order of priority
            pickMeList.AddRange(pickmeDevices);
            pickMeList.AddRange(recoveryDevices);
            pickMeList.AddRange(alarmDevices);
            pickMeList.AddRange(canAppDevices);
            pickMeList.AddRange(idleDevices);
            pickMeList.AddRange(loggingDevices);
            // A device that fits several groups, such as PickMe and alarmed, keeps only its
            // earliest position, so it lands in the highest-priority group it matches.
            return new List<IDeviceInfo>(pickMeList.Distinct());
        }
    }
}
