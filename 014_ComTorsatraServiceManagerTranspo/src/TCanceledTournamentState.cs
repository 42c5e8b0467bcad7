using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{

    /// <summary>
    ///    Canceled Tournament State
    /// </summary>
    public class TCanceledTournamentState : TIdentifiableTransportObject
    {
        /// <summary>
        ///    List of GUIDs of tournament distribution rules which can be applied
        /// </summary>
        public TGuid[] allowedDistributionRules;
        /// <summary>
        ///    Tournament caption
        /// </summary>
        public string caption;
        /// <summary>
        ///    Sum of recalculated KO for lost pokers of stacked on a table but left players in the tournament
        /// </summary>
        public int lostStackEntries;
        /// <summary>
        ///    Memo text to be provided to the operator
        /// </summary>
        public TTextSource[] memoText;
        /// <summary>
        ///    Payout structure type
        /// </summary>
        public TGuid payoutStructureType;
        /// <summary>
        ///    Amount of fee charged to players for being in the bounty jackpot
        /// </summary>
        public TDecimal playersBountyJpFee;
        /// <summary>
        ///    Amount of fees charged to players for the house
        /// </summary>
        public TDecimal playersHouseFee;
        /// <summary>
        ///    Amount of fee charged to players for being in the fair jackpot
        /// </summary>
        public TDecimal playersJpFee;
        /// <summary>
        ///    Amount of kock out fee
        /// </summary>
        public TDecimal playersKoFee;
        /// <summary>
        ///    Pocket of the tournament
        /// </summary>
        public TGuid pocket;
        /// <summary>
        ///    Flag whether prizes have been ditributed and the tournament cannot be hidden from the lobby
        /// </summary>
        public bool prizeZoneIsReached;
        /// <summary>
        ///    Amount of knockout bounty to be distributed
        /// </summary>
        public TDecimal remainingKoPool;
        /// <summary>
        ///    Amount of money from guaranted prize pool that will not be distributed min prize pool - total prize pool
        /// </summary>
        public TDecimal remainingOverlay;
        /// <summary>
        ///    Sum of the bounty jackpot fees taken from players
        /// </summary>
        public TDecimal totalBountyJpFee;
        /// <summary>
        ///    Type of tournament
        /// </summary>
        public TGuid tourneyType;
        /// <summary>
        ///    Whether tournament is visible or hidden from lobby
        /// </summary>
        public bool? visibility;
        /// <summary>
        ///    Tournament currency type
        /// </summary>
        public TGuid walletType;
    }
}
