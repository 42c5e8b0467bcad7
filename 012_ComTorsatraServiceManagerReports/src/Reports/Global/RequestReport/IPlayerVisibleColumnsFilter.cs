/*
 * Two small contracts for visible columns. The filter accepts a collection of column ids, and the
 * view exposes its ids as a read-only list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    interface IPlayerVisibleColumnsFilter
    {
        void SetVisibleColumns(ICollection<BLBaseGUID> visibleColumns);
    }
    interface IPlayerVisibleColumnsFilterView
    {
	    IReadOnlyList<BLBaseGUID> VisibleColumnIds { get; }

    }
}
