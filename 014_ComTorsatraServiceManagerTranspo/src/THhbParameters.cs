/*
 * Contest parameters built on a minimum combination: game type, the combination identifier,
 * minimum decimal rake and boolean hand conditions. Unlike THclParameters, it names one
 * combination instead of a reward table.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class THhbParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public bool combinationMustIncludeBothPocketCards;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid minCombination;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal minRake;
    
    public bool minThreeActivePlayers;
    
    public bool winWithoutShowdown;
    
    public THhbParameters()
    {
    }
  }
}
