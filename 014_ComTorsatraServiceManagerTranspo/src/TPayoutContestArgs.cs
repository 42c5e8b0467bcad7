/*
 * Arguments for paying out a contest: contest and paytable template identifiers, plus
 * completeContest and hideContest flags, both false by default.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TPayoutContestArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public bool completeContest;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestId;
    
    public bool hideContest;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid paytableTemplateId;
    
    public TPayoutContestArgs()
    {
    }
  }
}
