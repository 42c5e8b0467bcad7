/*
 * Arguments for closing a contest: the contest and paytable template identifiers, plus three
 * independent flags that are all false when the object is new.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCloseContestArgs : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public bool closeContest;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid contestId;
    
    public bool hideContest;
    
    public bool payPrizesNow;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid paytableTemplateId;
    
    public TCloseContestArgs()
    {
    }
  }
}
