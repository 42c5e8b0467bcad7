/*
 * Candidate entry for a contest: a participant identifier, a user and decimal points. It is the
 * element type of TContestParticipantCandidatesList.candidates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestParticipantCandidate : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid participantGuid;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal points;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TUser user;
    
    public TContestParticipantCandidate()
    {
    }
  }
}
