/*
 * Pairs category captions with order numbers, in constants named NAME and NAME_ORD (NAME_ORDER for
 * two of them). The class is public, but members marked internal stay visible only inside this
 * assembly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    public static class CategoryConsts
    {
        public const string ID = "Id";
        /// <summary>
        /// 100 is larger than every other order value here, so a sort by these numbers puts Id
        /// apart from all the other categories.
        /// </summary>
        public const int ID_ORD = 100;

        public const string SERVER_INFO = "Server info";
        /// <summary>
        /// Order numbers repeat: SERVER_INFO, DATA_BY_END_PERIOD, PLAYER and AGENT all use 1, so a
        /// sort by these numbers alone cannot separate those categories.
        /// </summary>
        public const int SERVER_INFO_ORD = 1;

        public const string ADMIN_ACCOUNT = "Admin account";
        public const int ADMIN_ACCOUNT_ORD = 2;

        public const string BONUS = "Bonuses";
        public const int BONUS_ORD = 6;

        public const string DATA_BY_END_PERIOD = "House data by the end of the period";
        public const int DATA_BY_END_PERIOD_ORD = 1;

        public const string DATA_FOR_PERIOD = "House data for the period";
        public const int DATA_FOR_PERIOD_ORD = 2;

        internal const string PLAYER = "Player";
        internal const int PLAYER_ORD = 1;

        internal const string AGENT = "Agent";
        internal const int AGENT_ORD = 1;

        internal const string ADDRESS = "Address";
        internal const int ADDRESS_ORD = 2;

        internal const string CARD = "Card";
        internal const int CARD_ORD = 8;

        internal const string CC_ADDRESS = "CC Address";
        internal const int CC_ADDRESS_ORD = 9;

        /// <summary>
        /// BONUS, CAMPAIGN_INFO and CAMPAIGN all use 6, so those three also tie on order.
        /// </summary>
        public const string CAMPAIGN_INFO = "Campaign info";
        public const int CAMPAIGN_INFO_ORD = 6;

        public const string CAMPAIGN = "Campaign";
        public const int CAMPAIGN_ORD = 6;

        public const string CAMPAIGN_STATS = "Campaign stats";
        public const int CAMPAIGN_STATS_ORD = 7;

        /// <summary>
        /// These three order values, 1 to 3, have no caption constant in this class; the matching
        /// category text must come from elsewhere.
        /// </summary>
        public const int CASH_WALLETS_EXCHANGES_ORD = 1;

        public const int PLAY_MONEY_RESET_SETTINGS_ORD = 2;

        public const int TOKENS_RESET_SETTINGS_ORD = 3;

        /// <summary>
        /// WALLET_SETTINGS has no order constant, while RESERVE_LIMITS and TIMEOUT_SETTINGS pair
        /// with RESERVE_LIMITS_ORDER 2 and TIMEOUT_SETTINGS_ORDER 3 below.
        /// </summary>
        internal const string WALLET_SETTINGS = "Wallet Settings";

        public const string RESERVE_LIMITS = "Reserve limits";

        public const string TIMEOUT_SETTINGS = "Timeout settings";

        public const int RESERVE_LIMITS_ORDER = 2;

        public const int TIMEOUT_SETTINGS_ORDER = 3;

        /// <summary>
        /// From TIMEOUTS to PERIOD_FILTERS_CATEGORY the orders run 0, 1, 2, 3, 4, 5, 6 with no
        /// gaps, so putting a new category in between means renumbering the ones after it.
        /// </summary>
        public const int TIMEOUTS_ORD = 0;
        public const string TIMEOUTS = "Timeouts";

        public const int CARD_DEALING_DELAYS_ORD = 1;
        public const string CARD_DEALING_DELAYS = "Card dealing delays";

        public const int ANIMATION_TIME_ORD = 2;
        public const string ANIMATION_TIME = "Animation time";

        public const int BUYIN_OBLIGATION_ORD = 3;
        public const string BUYIN_OBLIGATION = "Buy-in obligation for short-stacks";

        public const int INACTIVITY_SETTINGS_ORD = 4;
        public const string INACTIVITY_SETTINGS = "Inactivity settings";

        public const int REMATCH_HU_SNG_ORD = 5;
        public const string REMATCH_HU_SNG = "Rematch game settings";

        public const int PERIOD_FILTERS_CATEGORY_ORD = 6;
        public const string PERIOD_FILTERS_CATEGORY = "Period Filters";
    }
}
