/*
 * Parameters for one cash-drop contest type. Each filterBy flag sits beside the value it names
 * (generatedRake, numberOfHands, tableAccessRule). Jackpot, stake-multiplier and payout-timing
 * fields follow.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCashDropParameters : Com.Torsatra.ServiceManager.TransportLayer.TAbstractContestSettingParameters
  {
    public bool differPayoutByTableStake;
    
    /// <summary>
    /// A bool defaults to false, so a new object has every filterBy flag off until it is set.
    /// </summary>
    public bool filterByGeneratedRake;
    
    public bool filterByNumberOfHands;
    
    public bool filterByPlayerAccessRule;
    
    public bool filterByTableAccessRule;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney generatedRake;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney jackpotFee;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney jackpotMaxFee;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TMoney jackpotPartOfPot;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid jackpotWalletType;
    
    public int numberOfHands;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid payoutDateType;
    
    /// <summary>
    /// payoutDayTime and payoutWeekDay are plain ints with no range check here, and a new object
    /// holds 0 in both.
    /// </summary>
    public int payoutDayTime;
    
    public int payoutWeekDay;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TGuid tableAccessRule;
    
    public Com.Torsatra.ServiceManager.TransportLayer.TPointsMultipliers[] tablesStakeMultipliers;
    
    public TCashDropParameters()
    {
    }
  }
}
