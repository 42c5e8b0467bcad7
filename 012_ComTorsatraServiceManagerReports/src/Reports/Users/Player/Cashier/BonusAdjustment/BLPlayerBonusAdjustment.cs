/*
 * Wraps one transport adjustment record as a display item. It adds the Face value to what the
 * shared player adjustment base takes from the same record, and gives a fixed caption and column
 * order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{  
  [ClassVersion("1.2")]
  internal class BLPlayerBonusAdjustment : BLPlayerBaseAdjustment
  {
    protected BLPlayerBonusAdjustment()
    {
    }

    protected BLPlayerBonusAdjustment(TAdjustment info, IServer server)
      : base(info, server)
    {
      // Face is read once here and the property has no setter, so it stays fixed after
      // construction.
      Face = info.face;
    }

    public override string GetCaption()
    {
      return "Player BM adjustment";
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Face { get; }

    public override string[] GetOrderProperties()
    {
      return new[] { "Face", "Date", "ShortId", "Player", "Initiator", "Amount", "Comment" };
    }
  }
}
