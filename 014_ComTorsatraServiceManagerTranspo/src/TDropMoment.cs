/*
 * Drop moment within a drops view: an int piece and a status identifier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TDropMoment : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public int piece;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;
    
    public TDropMoment()
    {
    }
  }
}
