/*
 * Page of participant candidates plus a totalCount, which is a separate field and is not derived
 * from the array length.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestParticipantCandidatesList : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public Com.Torsatra.ServiceManager.TransportLayer.TContestParticipantCandidate[] candidates;
    
    public int totalCount;
    
    public TContestParticipantCandidatesList()
    {
    }
  }
}
