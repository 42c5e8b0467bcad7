/*
 * Filter for player balance adjustment lists that adds a Type choice to the shared player
 * adjustment filter. GetTransport builds a TBalanceAdjustmentFilter, fills its type ids from the
 * selector, and then lets the inherited InitFilter fill the common fields.
 * BLPlayerCashAdjustmentFilter derives from this class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  [Serializable]
  [Paging]
  [ClassVersion("1.15")]
  internal class BLAccBalanceAdjustmentFilter : PlayerAdjustmentListFilter
  {
    /// <summary>
    /// Selector values come from the dictionary key named in the attribute. Adjustment rows use the
    /// same key when they resolve their Type.
    /// </summary>
    [DictionarySelector("DYID_BALANCE_ADJUSTMENT_FILTER_TYPE", true)]
    private ListSelector type;

    protected BLAccBalanceAdjustmentFilter()
    {
    }

    protected BLAccBalanceAdjustmentFilter(IServer server)
      : base(server)
    {
    }

    protected BLAccBalanceAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    public override object GetTransport()
    {
      var basBalanceAdjustmentFilter = new TBalanceAdjustmentFilter
      {
        type = TLConverter.PrepareGUIDArray(type),
      };
      // The value InitFilter returns is ignored; the same object is returned once it is filled.
      InitFilter(basBalanceAdjustmentFilter);
      return basBalanceAdjustmentFilter;
    }

    [FilterCategory, DisplayText("Type")]
    [Feature(FeatureKeys.TOKENS)]
    public ListSelector Type { get { return type; } set { type = value; } }

    public override string[] GetOrderProperties()
    {
      return new[] { "ReportPeriodWithTime", "Wallets", "Networks", "Player", "PlayerShortId", "Type", "InitiatorFilters", "Amount" };
    }
  }
}
