/*
 * Base type for cash-drop prize settings; its subclasses inherit the prizeTypes identifier
 * declared here.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAbstractCashDropPrizes : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid prizeTypes;
    
    public TAbstractCashDropPrizes()
    {
    }
  }
}
