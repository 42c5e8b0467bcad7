/*
 * Paytable entry mapping an int range of places and an int range of points to one prize setting.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPaytableRecord : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TIntRange places;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TIntRange points;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TAbstractBonusSetting prize;
    
    public TPaytableRecord()
    {
    }
  }
}
