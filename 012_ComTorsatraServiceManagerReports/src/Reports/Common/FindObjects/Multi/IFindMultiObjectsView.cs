/*
 * Extends the search view with a Select callback that receives a read-only list of chosen items.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi
{
    interface IFindMultiObjectsView<T> : IFindObjectView
    {
        System.Action<IReadOnlyList<T>> Select { set; }
    }
}
