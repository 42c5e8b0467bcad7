/*
 * Configures a bounty jackpot with per-wallet buy-in settings, a percentage chance to win the
 * jackpot and a list of prizes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBountyJackpotSettings : TAbstractJackpotSettings
    {
        public TBountyJackpotBuyinsSettings[] buyinsSettings;
        public TDecimal chanceToWinJackpotPercent;
        public TBountyJackpotPrize[] prizes;
    }
}
