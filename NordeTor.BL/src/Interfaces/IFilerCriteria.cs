/*
 * Wraps a predicate that decides whether a device entry passes a filter.
 */
using System;

namespace NordeTor.BL.Interfaces
{
    public interface IFilerCriteria
    {
        Func<IDeviceInfo, bool> Predicate { get; }
    }
}
