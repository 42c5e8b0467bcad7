/*
 * One remote activity entry for a player: amount, bets, wins, bonus values, comp points and house
 * revenue as TMoney, plus the source, system, wallet, status, comment and date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteActivityHistory : TIdentifiableTransportObject
    {
        public TGuid activity;
        public TMoney amount;
        public TMoney bets;
        public TMoney bonusAmount;
        public TMoney bonusBets;
        public string comment;
        public TMoney compPoints;
        public System.DateTime? date;
        public TMoney houseRevenue;
        public TPlayer player;
        /// <summary>
        /// These two are TRsAmount, a currency code string with a TDecimal, unlike the TMoney
        /// fields around them.
        /// </summary>
        public TRsAmount rsAmount;
        public TRsAmount rsBonusAmount;
        public TRemoteActivitySource source;
        public TGuid status;
        public TRemoteSystem system;
        public TGuid wallet;
        public TMoney wins;
    }
}
