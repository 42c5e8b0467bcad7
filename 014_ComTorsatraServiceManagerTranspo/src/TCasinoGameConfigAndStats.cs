/*
 * Combines a casino game's configuration with its statistics: face, game and table names, image,
 * category and wallet, the configured and real payout percentages, casino gain percent, control
 * flags and session count, and money figures for bet, win, gain or loss, game bank, jackpot win
 * and jackpot sum.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGameConfigAndStats : TIdentifiableTransportObject
    {
        public TMoney bet;
        public double casinoGainPercent;
        public TGuid category;
        public bool controlled;
        public string face;
        public TMoney gainLossAmount;
        public TMoney gameBank;
        public TMoney gameJackpotSum;
        public string gameName;
        public byte[] imageValue;
        public TMoney jackpotWin;
        public double payoutPercent;
        /// <summary>
        /// Unlike the double payoutPercent field, this percentage is held as a TDecimal.
        /// </summary>
        public TDecimal realPayoutPercent;
        public int sessionsCount;
        public string tableName;
        public bool usePayoutPercent;
        public TGuid wallet;
        public TMoney win;
    }
}
