/*
 * Contract for a nullable betting round number that callers can read and write.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.BettingRound
{
    public interface IBettingRound
    {
        int? BettingRound { get; set; }
    }
}
