/*
 * Filters player adjustment lists with the same transport building as its base. It restricts the
 * initiator choice to the admin type and reports a shorter property order with no Wallets or Type.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  [Serializable]
  [Paging]
  [ClassVersion("1.3")]
  internal class BLPlayerCompPointsAdjustmentsFilter : PlayerAdjustmentListFilter
  {
    protected BLPlayerCompPointsAdjustmentsFilter()
    {
    }

    protected BLPlayerCompPointsAdjustmentsFilter(IServer server)
      : base(server)
    {
    }

    protected BLPlayerCompPointsAdjustmentsFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    /// <summary>
    /// The override only adds the InitiatorTypes attribute. Both accessors hand straight through to
    /// the base property, so storage and conversion stay in the base filter.
    /// </summary>
    [InitiatorTypes(InitiatorType.Admin)]
    public override Reports.Common.Filters.Initiator.InitiatorFilters InitiatorFilters
    {
      get
      {
        return base.InitiatorFilters;
      }
      set
      {
        base.InitiatorFilters = value;
      }
    }

    public override string[] GetOrderProperties()
    {
      return new[] { "ReportPeriodWithTime", "Networks", "Player", "PlayerShortId", "InitiatorFilters", "Amount" };
    }
  }
}
