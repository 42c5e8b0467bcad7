/*
 * Reuses the balance adjustment filter unchanged, including its Type selector and its transport
 * building, and only changes the list of property names it reports in order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  [Serializable]
  [Paging]
  [ClassVersion("1.5")]
  internal class BLPlayerCashAdjustmentFilter : BLAccBalanceAdjustmentFilter
  {
    protected BLPlayerCashAdjustmentFilter()
    {
    }

    protected BLPlayerCashAdjustmentFilter(IServer server)
      : base(server)
    {
    }

    protected BLPlayerCashAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    public override string[] GetOrderProperties()
    {
      // Player and PlayerShortId from the base class list are left out here. The names are plain
      // strings, so renaming a property does not update them.
      return new[] { "ReportPeriodWithTime", "Wallets", "Networks", "Type", "InitiatorFilters", "Amount" };
    }
  }
}
