/*
 * Holds the specific-combination contest settings. The game type, target combination, minimum
 * active players flag and minimum rake are fixed at construction, while the showdown flag and
 * betting round can be set afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.BettingRound;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination
{
  class SpecificCombinationContestSettingParameters
    : ContestSettingParameters, ICardsCombinationBettingRound, IBettingRound
  {
    public SpecificCombinationContestSettingParameters(BLBaseGUID gameType, BLBaseGUID combination, bool minThreeActivePlayers, decimal minRake)
    {
      GameType = gameType;
      Combination = combination;
      MinThreeActivePlayers = minThreeActivePlayers;
      MinRake = minRake;
      // Starts empty; the transport converter fills it only when the combination must include
      // pocket cards.
      PocketCardsCombination = new PocketCardsCombination();
    }

    public BLBaseGUID GameType { get; }

    public BLBaseGUID Combination { get; }

    public bool MinThreeActivePlayers { get; }

    public decimal MinRake { get; }

    public bool PlayerMustGoToShowdown { get; set; }

    public PocketCardsCombination PocketCardsCombination { get; }

    public int? BettingRound { get; set; }
  }
}
