/*
 * Wraps one transport balance adjustment as a player cash adjustment row. It is built the same way
 * as BLAccBalanceAdjustment but has its own caption and column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{  
  [ClassVersion("1.5")]
  internal class BLPlayerCashAdjustment : BLPlayerBaseAdjustment
  {
    protected BLPlayerCashAdjustment()
    {
    }

    protected BLPlayerCashAdjustment(TBalanceAdjustment info, IServer server)
      : base(info, server)
    {
      Face = info.face;
      // TLConverter.GetTypesSelector turns the record's type into a selector using the balance
      // adjustment type dictionary key, which is also the key the filter's Type selector uses.
      Type = TLConverter.GetTypesSelector("DYID_BALANCE_ADJUSTMENT_FILTER_TYPE", server, info.type);
    }

    public override string GetCaption()
    {
      return "Player cash adjustment";
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Face { get; }

    [DisplayText("Type"), CommonCategory]
    [Feature(FeatureKeys.TOKENS)]
    public ReportsBase.Selectors.TypesSelector Type { get; }

    public override string[] GetOrderProperties()
    {
      // ShortId and Player come right after Date, with Initiator after them.
      return new[] { "Face", "Date", "ShortId", "Player", "Initiator", "Type", "Amount", "Comment" };
    }
  }
}
