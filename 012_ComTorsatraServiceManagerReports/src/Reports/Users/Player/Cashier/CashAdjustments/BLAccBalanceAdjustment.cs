/*
 * Wraps one transport balance adjustment as a display item with Face and a Type shown as a typed
 * selector, plus a caption and a column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  [ClassVersion("1.8")]  
  internal class BLAccBalanceAdjustment : BLPlayerBaseAdjustment
  {
    protected BLAccBalanceAdjustment()
    {
    }

    protected BLAccBalanceAdjustment(TBalanceAdjustment adjustment, IServer server)
      : base(adjustment, server)
    {
      Face = adjustment.face;
      // Type is resolved with the same dictionary key that BLAccBalanceAdjustmentFilter uses for
      // its Type selector, so rows and filter share that key.
      Type = TLConverter.GetTypesSelector("DYID_BALANCE_ADJUSTMENT_FILTER_TYPE", server, adjustment.type);
    }

    public override string GetCaption()
    {
      return "Player Adjustment";
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Face { get; }

    [DisplayText("Type"), CommonCategory]
    [Feature(FeatureKeys.TOKENS)]
    public ReportsBase.Selectors.TypesSelector Type { get; }

    public override string[] GetOrderProperties()
    {
      // Initiator comes before Type and ShortId here, unlike the order in BLPlayerCashAdjustment.
      return new[] { "Face", "Date", "Initiator", "Type", "ShortId", "Player", "Amount", "Comment" };
    }
  }
}
