/*
 * Mission type entry, listed in TContestEditorConfig.missionTypes, with its own identifier and a
 * group identifier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TMissionType : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid groupId;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid id;
    
    public TMissionType()
    {
    }
  }
}
