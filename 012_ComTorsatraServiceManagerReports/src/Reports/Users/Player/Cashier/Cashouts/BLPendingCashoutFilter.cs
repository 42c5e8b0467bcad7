/*
 * Concrete paged cashout filter that exposes the initiator criterion with four allowed initiator
 * types and reports its property order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
  [Serializable]
  [Paging]
  [ClassVersion("1.1")]
  internal class BLPendingCashoutFilter : BLCashoutFilter
  {
    protected BLPendingCashoutFilter()
    {
    }

    protected BLPendingCashoutFilter(IServer server)
      : base(server)
    {
    }

    protected BLPendingCashoutFilter(System.Runtime.Serialization.SerializationInfo si,
      System.Runtime.Serialization.StreamingContext ctx)
      : base(si, ctx)
    {
    }

    [FilterCategory]
    [DisplayText("Initiator")]
    [EditMaskString(EditMaskKeys.NONLOCALIZED_STRING)]
    [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem)]
    public new InitiatorFilters InitiatorFilters
    {
      get { return initiatorFilters; }
      set { initiatorFilters = value; }
    }

    public override string[] GetOrderProperties()
    {
      // Status is not in this list, though the base class declares it.
      return new[] { "ReportPeriodWithTime", "Wallets", "CashoutId", "InitiatorFilters" };
    }
  }
}
