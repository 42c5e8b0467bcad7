/*
 * Holds the string keys that name report links. Most values equal their own identifier, while
 * ROUNDS, CO_CASHOUTID and HANDS hold readable text instead. All values are distinct, and the
 * class is internal to its assembly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    static class LinkConsts
    {
        /// <summary>
        /// nameof ties the value to the identifier: renaming this constant or any other declared
        /// with nameof also changes its string, so comparisons against the old text stop matching.
        /// The literal constants further down keep their text when renamed.
        /// </summary>
        public const string PROMOTIONS_LINK = nameof(PROMOTIONS_LINK);

        /// <summary>
        /// CHARGEBACK_LINK and CHARGE_BACK_DEPOSIT_ID_LINK are different strings, so they cannot be
        /// swapped for each other.
        /// </summary>
        public const string CHARGEBACK_LINK = nameof(CHARGEBACK_LINK);

        public const string USAGE_NUMBER_LINK = nameof(USAGE_NUMBER_LINK);

        public const string DEPOSIT_FROM_PROMO_USAGE = nameof(DEPOSIT_FROM_PROMO_USAGE);

        public const string CHARGE_BACK_DEPOSIT_ID_LINK = nameof(CHARGE_BACK_DEPOSIT_ID_LINK);

        public const string INITIATOR_LINK = nameof(INITIATOR_LINK);

        /// <summary>
        /// ROUNDS is caption-style text rather than an upper-case key.
        /// </summary>
        public const string ROUNDS = "Rounds";

        public const string REMOTE_ACTIVITY_HISTORY_SOURCE_LINK = nameof(REMOTE_ACTIVITY_HISTORY_SOURCE_LINK);

        /// <summary>
        /// This value contains a space and mixed case, so it does not follow the KEY_LINK pattern
        /// the other constants use.
        /// </summary>
        public const string CO_CASHOUTID = "Cashout ID";

        public const string POKER_GAME_SESSION_LINK = "POKER_GAME_SESSION_LINK";

        public const string CAPTCHA_HISTORY_LINK = "CAPTCHA_HISTORY_LINK";

        /// <summary>
        /// HANDS is "Hands" while HANDS_LINK further down is "HANDS_LINK"; the two are different
        /// keys.
        /// </summary>
        public const string HANDS = "Hands";

        public const string BAN_LIST_LINK = "BAN_LIST_LINK";

        public const string ACTIVE_CARDS_LINK = "ACTIVE_CARDS_LINK";

        public const string INACTIVE_CARDS_LINK = "INACTIVE_CARDS_LINK";

        public const string CARDS_IN_SERIES_LINK = "CARDS_IN_SERIES_LINK";

        public const string CANCELED_CARDS_LINK = "CANCELED_CARDS_LINK";

        public const string UTILIZED_CARDS_IN_SERIES_LINK = "UTILIZED_CARDS_IN_SERIES_LINK";

        public const string BONUS_REWARDS_LINK = "BONUS_REWARDS_LINK";

        public const string PROMO_USAGE_LINK = "PROMO_USAGE_LINK";

        public const string BONUS_HISTORY_LINK = "BONUS_HISTORY_LINK";

        public const string ADDITIONAL_INFO_LINK = "ADDITIONAL_INFO_LINK";

        public const string SOURCE_LINK = "SOURCE_LINK";

        public const string HANDS_LINK = "HANDS_LINK";

        public const string DEPOSIT_FROM_PAYMENT_MEANS_LINK = "DEPOSIT_FROM_PAYMENT_MEANS_LINK";

        public const string WITHDRAWALS_FROM_PAYMENT_MEANS_LINK = "WITHDRAWALS_FROM_PAYMENT_MEANS_LINK";

        public const string GO_TO_GAME_BONUSES = "GO_TO_GAME_BONUSES";

        public const string POKER_GAME_STATISTICS_HAND_HISTORY_REPORT_LINK = "POKER_GAME_STATISTICS_HAND_HISTORY_REPORT_LINK";

        public const string POKER_TOURNAMENT_STATISTICS_HISTORY_REPORT_LINK = "POKER_TOURNAMENT_STATISTICS_HISTORY_REPORT_LINK";

        public const string POKER_TOURNAMENT_STATISTICS_HANDS_LINK = "POKER_TOURNAMENT_STATISTICS_HANDS_LINK";

        public const string CLANS_MEMBERS_LIST_LINK = "CLANS_MEMBERS_LIST_LINK";

        public const string POKER_TABLE_STATISTICS_BY_POSITION_REPORT_LINK = "POKER_TABLE_STATISTICS_BY_POSITION_REPORT_LINK";

        public const string AUDIT_LOG_LINK = "AUDIT_LOG_LINK";
    }
}
