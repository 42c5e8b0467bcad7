/*
 * Adds lists of captcha result and player position TGuids to TPokerTournamentStatisticsFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsHandFilter : TPokerTournamentStatisticsFilter
    {
        public TGuid[] captchaResults;
        public TGuid[] playerPositions;
    }
}
