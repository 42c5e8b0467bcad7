/*
 * Turns the access-area ids carried by a TUserAccessAreas transport object into BLBaseGUID values,
 * one get-only property per area. Each value is built with 0 as its first constructor argument and
 * the transport field as its second. All values are fixed in the constructor and cannot be
 * reassigned afterwards. The four contest filter values are also gathered into ContestTypes, so
 * callers can work with them as one set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLUserAccessAreas
    {
        /// <summary>
        /// Assigns every property from its matching transport field. The properties have no
        /// setters, so this constructor is the only place their values can be set.
        /// </summary>
        public BLUserAccessAreas(TUserAccessAreas userAccessAreas)
        {
            // Property names are the upper snake case transport field names in Pascal case, for
            // example PLAYER_LOGIN becomes PlayerLogin. A new area needs a line here and a
            // matching property below.
            PlayerLogin = new BLBaseGUID(0, userAccessAreas.PLAYER_LOGIN);
            PlayerDeposit = new BLBaseGUID(0, userAccessAreas.PLAYER_DEPOSIT);
            SingleGame = new BLBaseGUID(0, userAccessAreas.SINGLE_GAME);
            Tournament = new BLBaseGUID(0, userAccessAreas.TOURNAMENT);
            AgentLogin = new BLBaseGUID(0, userAccessAreas.AGENT_LOGIN);
            AgentDeposit = new BLBaseGUID(0, userAccessAreas.AGENT_DEPOSIT);
            AffiliateLogin = new BLBaseGUID(0, userAccessAreas.AFFILIATE_LOGIN);
            PrivateClubGames = new BLBaseGUID(0, userAccessAreas.PRIVATE_CLUB_GAMES);
            AgentRegistration = new BLBaseGUID(0, userAccessAreas.AGENT_REGISTRATION);
            AffiliateRegistration = new BLBaseGUID(0, userAccessAreas.AFFILIATE_REGISTRATION);
            PlayerRegistration = new BLBaseGUID(0, userAccessAreas.PLAYER_REGISTRATION);
            PlayerChat = new BLBaseGUID(0, userAccessAreas.PLAYER_CHAT);
            CreatePrivateTable = new BLBaseGUID(0, userAccessAreas.CREATE_PRIVATE_TABLE);
            LobbyHideRemoteTournaments = new BLBaseGUID(0, userAccessAreas.LOBBY_HIDE_REMOTE_TOURNAMENTS);
            ContestsPlayersFilter = new BLBaseGUID(0, userAccessAreas.CONTESTS_PLAYERS_FILTER);
            ContestsTablesFilter = new BLBaseGUID(0, userAccessAreas.CONTESTS_TABLES_FILTER);
            ContestsTournamentsFilter = new BLBaseGUID(0, userAccessAreas.CONTESTS_TOURNAMENTS_FILTER);
            ContestsCasinoGamesFilter = new BLBaseGUID(0, userAccessAreas.CONTESTS_CASINO_GAMES_FILTER);
            // This line must stay after the four filter assignments, because the array takes their
            // values as they stand at this point; moved above them, it would hold unassigned
            // defaults. Element order is players, tables, tournaments, casino games, so index 0 is
            // ContestsPlayersFilter and index 3 is ContestsCasinoGamesFilter.
            ContestTypes = new[] { ContestsPlayersFilter, ContestsTablesFilter, ContestsTournamentsFilter, ContestsCasinoGamesFilter };
            PlayerNotification = new BLBaseGUID(0, userAccessAreas.PLAYER_NOTIFICATION);
            StatisticsDataFilter = new BLBaseGUID(0, userAccessAreas.STATISTICS_DATA_FILTER);
            NewsPlayersFilter = new BLBaseGUID(0, userAccessAreas.NEWS_PLAYERS_FILTER);
            GameBonusGamesFilter = new BLBaseGUID(0, userAccessAreas.GAME_BONUS_GAMES_FILTER);
            PromoCodePlayersFilter = new BLBaseGUID(0, userAccessAreas.PROMO_CODE_PLAYERS_FILTER);
            QuickSeatPlayersFilter = new BLBaseGUID(0, userAccessAreas.QUICK_SEAT_PLAYERS_FILTER);
        }

        public BLBaseGUID PlayerLogin { get; }

        public BLBaseGUID PlayerDeposit { get; }

        public BLBaseGUID SingleGame { get; }

        public BLBaseGUID Tournament { get; }

        public BLBaseGUID AgentLogin { get; }

        public BLBaseGUID AgentDeposit { get; }

        public BLBaseGUID AffiliateLogin { get; }

        public BLBaseGUID PrivateClubGames { get; }

        public BLBaseGUID AgentRegistration { get; }

        public BLBaseGUID AffiliateRegistration { get; }

        public BLBaseGUID PlayerRegistration { get; }

        public BLBaseGUID CreatePrivateTable { get; }

        public BLBaseGUID PlayerChat { get; }

        public BLBaseGUID LobbyHideRemoteTournaments { get; }

        public BLBaseGUID ContestsPlayersFilter { get; }

        public BLBaseGUID ContestsTablesFilter { get; }

        public BLBaseGUID ContestsTournamentsFilter { get; }

        public BLBaseGUID ContestsCasinoGamesFilter { get; }

        /// <summary>
        /// A new contest filter area must be added both as its own property and to the array in the
        /// constructor, or code that iterates ContestTypes will not see it.
        /// </summary>
        public BLBaseGUID[] ContestTypes { get; }

        public BLBaseGUID PlayerNotification { get; }

        public BLBaseGUID StatisticsDataFilter { get; }

        public BLBaseGUID NewsPlayersFilter { get; }

        public BLBaseGUID GameBonusGamesFilter { get; }

        public BLBaseGUID PromoCodePlayersFilter { get; }

        public BLBaseGUID QuickSeatPlayersFilter { get; }
    }
}
