/*
 * Contest parameters built on a combination reward table: game type, minimum decimal rake, stake
 * multipliers and boolean hand conditions. Each TCombinationsAndRewardsTableRow refers to a
 * combination by identifier and gives nullable fold, loss and win points.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class THclParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public bool combinationMustIncludeBothPocketCards;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TCombinationsAndRewardsTableRow[] combinationsAndRewards;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TDecimal minRake;
    
    public bool minThreeActivePlayers;
    
    public bool playerMustWentToShowdown;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPointsMultipliers[] tablesStakeMultipliers;
    
    public THclParameters()
    {
    }
  }
}
