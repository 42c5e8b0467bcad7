/*
 * View list whose load parameters are FilterLoad followed by the context id objects, each cast to
 * BLBaseGUID and converted to a GUID array.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

// ReSharper disable SuggestBaseTypeForParameter

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists
{
    internal class BLContextFilteredViewList : BLViewListBase
    {
        protected override object[] GetLoadParameters()
        {
            return
            new object[]
            {
                FilterLoad,
                TLConverter.PrepareGUIDArray(ContextIdObjects.Cast<BLBaseGUID>().ToList()),
            };
        }
    }
}
