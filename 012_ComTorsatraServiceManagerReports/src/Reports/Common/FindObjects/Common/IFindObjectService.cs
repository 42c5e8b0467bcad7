/*
 * Defines a search service whose OnFound event passes a bool, an int and a read-only list of found
 * items.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    interface IFindObjectService<T>
    {
        event Action<bool, int, IReadOnlyList<T>> OnFound;
    }
}
