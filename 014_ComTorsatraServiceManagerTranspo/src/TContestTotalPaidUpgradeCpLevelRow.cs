/*
 * Prize-total row counting upgrades to a level, with the level given by name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TContestTotalPaidUpgradeCpLevelRow : Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidAbstractRow
  {
    public int count;
    
    public string levelName;
    
    public TContestTotalPaidUpgradeCpLevelRow()
    {
    }
  }
}
