/*
 * Holds settings for a high-hand bonus contest. Game type, minimum combination and the
 * three-player flag are fixed at construction. Minimum rake, the pocket-card rule and
 * win-without-showdown stay settable and start at zero or false.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters
{
  internal class PokerHighHandBonusContestSettingParameters : ContestSettingParameters
  {
    public PokerHighHandBonusContestSettingParameters( BLBaseGUID gameType, BLBaseGUID minCombination,
      bool minThreeActivePlayers )
    {
      GameType = gameType;
      MinCombination = minCombination;
      MinThreeActivePlayers = minThreeActivePlayers;
    }
    
    public BLBaseGUID GameType { get; }
    
    public BLBaseGUID MinCombination { get; }
    
    public bool MinThreeActivePlayers { get; }

    public decimal MinRake { get; set; }

    public bool CombinationMustIncludeBothPocketCards { get; set; }

    public bool WinWithoutShowdown { get; set; }
  }
}
