/*
 * Arguments setting a participant's decimal points, naming the participant by identifier; unlike
 * TAddContestParticipantArgs, it takes no contest or player identifier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TSetContestParticipantPointsArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid participantGuid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal points;
    
    public TSetContestParticipantPointsArgs()
    {
    }
  }
}
