/*
 * Holds one comp-points buy-in option read once from its transport object: the buy-in amount as
 * Money, a face string and the player level name. All three are fixed after construction and
 * exposed through read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    class BLPokerTournamentCompPointsBuyIn
    {
        private readonly Money compPointsBuyIn;
        private readonly string face;
        private readonly BLPlayerLevelName playerLevelName;

        /// <summary>
        /// The money goes through TLConverter and the level name is wrapped in a new
        /// BLPlayerLevelName. The face string is taken as it is.
        /// </summary>
        public BLPokerTournamentCompPointsBuyIn(TPokerTournamentCompPointsBuyIn transport)
        {
            compPointsBuyIn = TLConverter.GetMoney(transport.compPointsBuyIn);
            face = transport.face;
            playerLevelName = new BLPlayerLevelName(transport.playerLevelName);
        }

        public Money CompPointsBuyIn
        {
            get { return compPointsBuyIn; }
        }

        public string Face
        {
            get { return face; }
        }

        public BLPlayerLevelName PlayerLevelName
        {
            get { return playerLevelName; }
        }
    }
}
