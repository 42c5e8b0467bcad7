/*
 * A mutable snapshot of a canceled tournament, identified by the id given at construction. The
 * rule view models read its amounts and type ids to fill their display values and default options;
 * for example, RemainingOverlay, RemainingKoPool and PlayersHouseFee above 0 switch on related
 * options. All other properties have open setters with no checks.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState
{
    internal class CanceledTournamentState : Entity
    {
        public CanceledTournamentState(BLBaseGUID id)
        {
            Id = id;
        }

        public BLTextSources MemoText { get; set; }

        /// <summary>
        /// The distribution rules this tournament may use, as a read-only list.
        /// </summary>
        public IReadOnlyList<PrizesDistributionRule> AllowedDistributionRules { get; set; }

        public string Caption { get; set; }

        public int LostStackEntries { get; set; }

        public BLBaseGUID PayoutStructureType { get; set; }

        public decimal PlayersHouseFee { get; set; }

        public decimal PlayersJpFee { get; set; }

        public decimal PlayersBountyJpFee { get; set; }

        public decimal PlayersKoFee { get; set; }

        public bool PrizeZoneIsReached { get; set; }

        public decimal RemainingKoPool { get; set; }

        public decimal RemainingOverlay { get; set; }

        public decimal TotalBountyJpFee { get; set; }

        public BLBaseGUID TourneyType { get; set; }

        public BLBaseGUID WalletType { get; set; }

        public bool? Visibility { get; set; }

        public BLBaseGUID PocketId { get; set; }
    }
}
