/*
 * Async filtering and ordering of device lists. Each call takes a cancellation token and returns
 * the resulting list, and the selected filters arrive inside SelectableData wrappers.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NordeTor.BL.Models;

namespace NordeTor.BL.Interfaces
{
    public interface IFilterService
    {
        Task<IList<IDeviceInfo>> ProcessFilters(IList<IDeviceInfo> devices,
            IList<SelectableData<Filter>> filters, CancellationToken token);

        Task<IList<IDeviceInfo>> ProcessOrderByPickMeOnly(IList<IDeviceInfo> devices,
            OrderByMenuItem selectedOrderBy, CancellationToken token);

        Task<IList<IDeviceInfo>> ProcessOrderBy(IList<IDeviceInfo> devices,
            OrderByMenuItem selectedOrderBy, CancellationToken token);
    }
}
