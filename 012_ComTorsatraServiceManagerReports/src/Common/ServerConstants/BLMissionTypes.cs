/*
 * Wraps each mission type identifier from the transport constants object in a BLBaseGUID and
 * exposes it through a get-only property, giving report code a fixed lookup of mission types. All
 * seventeen values are set in the constructor and cannot change after it. The transport object
 * must be non-null, since every line reads a field from it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLMissionTypes
    {
        public BLMissionTypes(TMissionTypeConstants types)
        {
            this.EarnCompPoints = new BLBaseGUID(0, types.EARN_COMP_POINTS);
            // Some property names are shorter than their transport field names: PlayHands reads
            // PLAY_HANDS_AT_CASH_TABLES and KickPlayers reads KICK_PLAYERS_FROM_TOURNAMENT, so
            // search by the transport name when tracing a value.
            this.PlayHands = new BLBaseGUID(0, types.PLAY_HANDS_AT_CASH_TABLES);
            this.PlayTournaments = new BLBaseGUID(0, types.PLAY_TOURNAMENTS);
            this.KickPlayers = new BLBaseGUID(0, types.KICK_PLAYERS_FROM_TOURNAMENT);
            this.GetSpecificCombination = new BLBaseGUID(0, types.GET_SPECIFIC_COMBINATION);
            // ExchangeCp and, further down, EarnCpLevel come from EXCHANGE_CP and EARN_CP_LEVEL;
            // EarnCompPoints above reads a separate transport field, EARN_COMP_POINTS.
            this.ExchangeCp = new BLBaseGUID(0, types.EXCHANGE_CP);
            this.GenerateRake = new BLBaseGUID(0, types.GENERATE_RAKE);
            this.EnterLobby = new BLBaseGUID(0, types.ENTER_LOBBY);
            this.AccumulateWinningsInCasinoGames = new BLBaseGUID(0, types.ACCUMULATE_WINNINGS_IN_CASINO_GAMES);
            this.GetSpecificPrizeInSlotGames = new BLBaseGUID(0, types.GET_SPECIFIC_PRIZE_IN_SLOT_GAMES);
            this.GetWinningStreakInCasinoGames = new BLBaseGUID(0, types.GET_WINNING_STREAK_IN_CASINO_GAMES);
            this.PlaceBetsInCasinoGames = new BLBaseGUID(0, types.PLACE_BETS_IN_CASINO_GAMES);
            this.PlayRoundsInCasinoGames = new BLBaseGUID(0, types.PLAY_ROUNDS_IN_CASINO_GAMES);
            this.EarnCpLevel = new BLBaseGUID(0, types.EARN_CP_LEVEL);
            this.BluffAtCashTables = new BLBaseGUID(0, types.BLUFF_AT_CASH_TABLES);
            this.GoAllInAtCashTables = new BLBaseGUID(0, types.GO_ALL_IN_AT_CASH_TABLES);
            this.WinHandsAgainstCombination = new BLBaseGUID(0, types.WIN_HANDS_AGAINST_COMBINATION);
        }

        /// <summary>
        /// These are get-only auto-properties, so adding a mission type needs both a new property
        /// and a new assignment in the constructor.
        /// </summary>
        public BLBaseGUID EarnCompPoints { get; }

        public BLBaseGUID PlayHands { get; }

        public BLBaseGUID PlayTournaments { get; }

        public BLBaseGUID KickPlayers { get; }

        public BLBaseGUID GetSpecificCombination { get; }

        public BLBaseGUID ExchangeCp { get; }

        public BLBaseGUID GenerateRake { get; }

        public BLBaseGUID EnterLobby { get; }

        public BLBaseGUID AccumulateWinningsInCasinoGames { get; }

        public BLBaseGUID GetSpecificPrizeInSlotGames { get; }

        public BLBaseGUID GetWinningStreakInCasinoGames { get; }

        public BLBaseGUID PlaceBetsInCasinoGames { get; }

        public BLBaseGUID PlayRoundsInCasinoGames { get; }

        public BLBaseGUID EarnCpLevel { get; }

        public BLBaseGUID BluffAtCashTables { get; }

        public BLBaseGUID GoAllInAtCashTables { get; }

        public BLBaseGUID WinHandsAgainstCombination { get; }
    }
}
