/*
 * Contest type entry pairing its own identifier with a group identifier; TMissionType has the same
 * shape.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestType : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid groupId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid id;
    
    public TContestType()
    {
    }
  }
}
