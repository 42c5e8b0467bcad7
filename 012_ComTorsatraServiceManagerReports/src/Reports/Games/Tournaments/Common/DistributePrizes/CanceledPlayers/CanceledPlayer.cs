/*
 * Holds one player of a canceled tournament as built from server data, with their entry count,
 * contribution, stack, fees, possible prize, ban details and bounty fields. It is filled through
 * property setters after construction, so every field except the id may be left at its default.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers
{
    internal class CanceledPlayer : Entity
    {
        /// <summary>
        /// The id comes from the server record and is kept on the base entity; all other values are
        /// set afterwards through the property initializers.
        /// </summary>
        public CanceledPlayer(BLBaseGUID id)
        {
            Id = id;
        }

        public BLBanInfo Ban { get; set; }

        public decimal Contribution { get; set; }

        public int Entry { get; set; }

        public string Nickname { get; set; }

        /// <summary>
        /// Null when the server sends no prize for this player, unlike the decimal amounts above,
        /// which are converted as non-nullable.
        /// </summary>
        public decimal? Prize { get; set; }

        public string PrizeType { get; set; }

        public decimal Stack { get; set; }

        public decimal TotalFee { get; set; }

        public decimal? UnpaidKoBounty { get; set; }

        public bool KoBountyPaid { get; set; }

        public string Login { get; set; }
    }
}
