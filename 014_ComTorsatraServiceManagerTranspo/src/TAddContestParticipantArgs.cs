/*
 * Argument object naming a contest and a player by identifier, plus the decimal points to record
 * for them. It holds data only.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAddContestParticipantArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestGuid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid playerGuid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal points;
    
    public TAddContestParticipantArgs()
    {
    }
  }
}
