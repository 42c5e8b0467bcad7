/*
 * One stake tab of a cash-drop bonus payout: a wallet identifier and the threshold rows that apply
 * to it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCashDropBonusTab : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusTabRow[] rows;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;
    
    public TCashDropBonusTab()
    {
    }
  }
}
