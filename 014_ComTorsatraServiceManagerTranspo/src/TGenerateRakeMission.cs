/*
 * Mission to generate rake: a decimal rake amount, table and tournament filters and an
 * inSingleEvent flag, the same shape as TEarnCompPointsMission.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TGenerateRakeMission : Com.Torsatra.ServiceManager.TransportLayer.TAbstractMission
  {
    public bool inSingleEvent;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal rake;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tablesFilter;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tournamentsFilter;
    
    public TGenerateRakeMission()
    {
    }
  }
}
