/*
 * Tournament jackpot settings: a chance-to-win percentage, payout settings per wallet and pool
 * distributions by seat count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentJackpotSettings : TAbstractJackpotSettings
    {
        public TDecimal chanceToWinJackpotPercent;
        public TTournamentJackpotWalletPayoutSettings[] payoutSettings;
        public TTournamentJackpotPoolDistribution[] poolDistribution;
    }
}
