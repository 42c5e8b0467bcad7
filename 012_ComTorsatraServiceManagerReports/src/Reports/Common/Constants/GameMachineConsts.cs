using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    /// <summary>
    /// Summary description for GameMachineConsts.
    /// </summary>
    public static class GameMachineConsts
    {
        //properties and variables
        public const string GAME_MACHINE_NAME = "Game Machine Name";

        public static readonly Money MIN_COIN_VALUE = new Money(0.01M);

        public static readonly Money MAX_COIN_VALUE = new Money(99.99M);

        public const string COIN_VALUE = "Coin Value";

        public const string GAME_MACHINES = "Game Machines";

        public const string GAME_ROOMS = "Game Rooms";

        /// <summary>
        /// Lower bound of the full payout range. With the maximum of 88 it covers 74 to 88
        /// inclusive, 15 whole percents, matching GAME_PAYOUT_PERCENTS_INTERVAL_SIZE.
        /// </summary>
        internal const int GAME_PAYOUT_PERCENTS_MIN = 74;

        /// <summary>
        /// Lower bound of the limited range. 78 to 88 inclusive gives the 11 values in
        /// GAME_PAYOUT_PERCENTS_LIMITED_INTERVAL_SIZE.
        /// </summary>
        internal const int GAME_PAYOUT_PERCENTS_LIMITED_MIN = 78;

        private const int GAME_PAYOUT_PERCENTS_MAX = 88;

        internal const double DEFAULT_GAME_PAYOUT_PERCENTS = 83;

        // ReSharper disable once InconsistentNaming
        internal const double GAME_WITH_NEW_MATH_PAYOUT_PERCENTS_HIGH = 87;

        /// <summary>
        /// Equals 88 - 74 + 1; change it together with either bound.
        /// </summary>
        internal const int GAME_PAYOUT_PERCENTS_INTERVAL_SIZE = 15;

        internal const int GAME_PAYOUT_PERCENTS_LIMITED_INTERVAL_SIZE = 11;

        internal static readonly decimal[] COINS = { 0.05M, 0.125M, 0.25M, 0.5M, 1M, 2.5M};

        /// <summary>
        /// The name of the game programmed to win on 6th card.
        /// </summary>
        public const string SIXTH_CARD_GAME = "6th Card Game";

        /// <summary>
        /// The name of the game programmed to win double.
        /// </summary>
        public const string DOUBLE_GAME_WIN_FREQUENCY = "Double Game";
    }
}
