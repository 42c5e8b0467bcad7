/*
 * Adds a read-only pocket cards combination to the nullable betting round from IBettingRound, so
 * implementers carry both values together.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.BettingRound;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common
{
    public interface ICardsCombinationBettingRound : IBettingRound
    {
        PocketCardsCombination PocketCardsCombination { get; }
    }
}
