/*
 * Declares string identifiers for dictionaries as public constants. It also builds DictionaryIds,
 * a list of every constant value that begins with "DYID_". The constants fall into two regions,
 * one with DYID_ names and one with SYNTH_ names. Only the prefix of each value decides whether it
 * lands in DictionaryIds; the field's name and its region play no part. So every SYNTH_ value is
 * left out. Callers can use any constant without touching the list, because C# copies const values
 * into the reading code; the static constructor runs only when DictionaryIds is first read.
 */
#region Using

using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Reflection;

#endregion

namespace Com.Torsatra.ServiceManager.BizLogic
{
    #region Dictionaries Ids

    /// <summary>
    /// Every identifier member here is a const, so the compiler bakes its value into each calling
    /// assembly. Editing a value here changes what a separately compiled caller sees only after
    /// that caller is rebuilt. Renaming a field breaks callers at compile time, but changing only
    /// its value does not.
    /// </summary>
    public static class DictionariesEnum
    {
        #region Engine Dictionaries

        /// <summary>
        /// Each engine constant's value normally repeats its field name, which starts with DYID_.
        /// The static constructor checks that value, and the value is what puts the identifier into
        /// DictionaryIds. A new DYID_ constant added anywhere in the class is picked up with no
        /// other change, as long as it is public, const and of type string.
        /// </summary>
        public const string DYID_USER_TYPE = "DYID_USER_TYPE";
        public const string DYID_PLAYER_STATUS = "DYID_PLAYER_STATUS";
        public const string DYID_CASHOUT_REQUEST_OPERATION_TYPE = "DYID_CASHOUT_REQUEST_OPERATION_TYPE";
        public const string DYID_BLACK_LIST_TYPES = "DYID_BLACK_LIST_TYPES";
        public const string DYID_TRANSACTION_STATUSES = "DYID_TRANSACTION_STATUSES";
        public const string DYID_WMASTER_STATUS = "DYID_WMASTER_STATUS";
        public const string DYID_CAMPAIGN_PROGRAMM = "DYID_CAMPAIGN_PROGRAMM";
        public const string DYID_TRANSACTION_OPERATIONS = "DYID_TRANSACTION_OPERATIONS";
        public const string DYID_NEWS_TYPE = "DYID_NEWS_TYPE";
        public const string DYID_POKER_GAME_TYPE = "DYID_POKER_GAME_TYPE";
        public const string DYID_POKER_GAME_TYPE_ABBR = "DYID_POKER_GAME_TYPE_ABBR";
        public const string DYID_TOURNAMENT_MONEY_CHANGE_TYPE = "DYID_TOURNAMENT_MONEY_CHANGE_TYPE";
        public const string DYID_TOURNAMENT_STATUS = "DYID_TOURNAMENT_STATUS";
        public const string DYID_LIVE_TOURNAMENT_STATUS = "DYID_LIVE_TOURNAMENT_STATUS";
        public const string DYID_SCHEDULE_TYPE = "DYID_SCHEDULE_TYPE";
        public const string DYID_TYPEDAYOFMONTH = "DYID_TYPEDAYOFMONTH";
        public const string DYID_TOURNAMENT_SETTINGS_STATUS = "DYID_TOURNAMENT_SETTINGS_STATUS";
        public const string DYID_TOURNAMENT_SERIES_STATUS = "DYID_TOURNAMENT_SERIES_STATUS";
        public const string DYID_PAYMENT_MEANS_TYPE = "DYID_PAYMENT_MEANS_TYPE";
        public const string DYID_PAYMENT_MEAN_STATUSES = "DYID_PAYMENT_MEAN_STATUSES";
        public const string DYID_AGENT_STATUSES = "DYID_AGENT_STATUSES";
        public const string DYID_TRANSFER_DIRECTION_TYPES = "DYID_TRANSFER_DIRECTION_TYPES";
        public const string DYID_GEO_IP_PROVIDER_TYPE = "DYID_GEO_IP_PROVIDER_TYPE";
        public const string DYID_AGENT_CAMPAIGN_PROGRAMM = "DYID_AGENT_CAMPAIGN_PROGRAMM";
        public const string DYID_ONLINE_PLAYERS_SESSION_TYPE = "DYID_ONLINE_PLAYERS_SESSION_TYPE";
        public const string DYID_OPERATING_SYSTEM_TYPE = "DYID_OPERATING_SYSTEM_TYPE";
        public const string DYID_BOT_STRATEGY_TYPE = "DYID_BOT_STRATEGY_TYPE";
        public const string DYID_BOT_STRATEGY_STATUS = "DYID_BOT_STRATEGY_STATUS";
        public const string DYID_BOT_SETTINGS_STATUS = "DYID_BOT_SETTINGS_STATUS";
        public const string DYID_NEWS_STATUS = "DYID_NEWS_STATUS";
        public const string DYID_PREPAID_CARD_STATUS = "DYID_PREPAID_CARD_STATUS";
        public const string DYID_SLOT_MACHINE_STATUSES = "DYID_SLOT_MACHINE_STATUSES";
        public const string DYID_SLOT_MACHINE_AVAILABILITY_TYPE = "DYID_SLOT_MACHINE_AVAILABILITY_TYPE";
        public const string DYID_PAYOUT_STRUCTURE_TYPE = "DYID_PAYOUT_STRUCTURE_TYPE";
        public const string DYID_PAYOUT_TICKET_TYPE = "DYID_PAYOUT_TICKET_TYPE";
        public const string DYID_TOURNEY_TYPE = "DYID_TOURNEY_TYPE";
        public const string DYID_TICKET_STATUS = "DYID_TICKET_STATUS";
        public const string DYID_TICKET_SOURCE_FILTER = "DYID_TICKET_SOURCE_FILTER";
        public const string DYID_PASSWORD_STRENGTH = "DYID_PASSWORD_STRENGTH";
        public const string DYID_FAILED_LOGIN_ACTION = "DYID_FAILED_LOGIN_ACTION";
        public const string DYID_USED_GAME_PARAMETERS = "DYID_USED_GAME_PARAMETERS";
        public const string DYID_JACKPOT_OWNER_TYPE = "DYID_JACKPOT_OWNER_TYPE";
        public const string DYID_JACKPOT_TYPE = "DYID_JACKPOT_TYPE";
        public const string DYID_JACKPOT_STATUS = "DYID_JACKPOT_STATUS";
        public const string DYID_KNOCKOUT_TYPE = "DYID_KNOCKOUT_TYPE";
        public const string DYID_USER_ACCESS_AREA = "DYID_USER_ACCESS_AREA";
	    public const string DYID_USER_ACCESS_RULE_STATUS = "DYID_USER_ACCESS_RULE_STATUS";
        public const string DYID_CHAT_ACCESSIBILITY = "DYID_CHAT_ACCESSIBILITY";
        public const string DYID_TOURNAMENT_CHAT_ACCESSIBILITY = "DYID_TOURNAMENT_CHAT_ACCESSIBILITY";
        public const string DYID_PREPAID_CARD_TRANSACTION_TYPE = "DYID_PREPAID_CARD_TRANSACTION_TYPE";
        public const string DYID_REFERRED_STATUS = "DYID_REFERRED_STATUS";
        public const string DYID_GAME_GROUP_TYPE = "DYID_GAME_GROUP_TYPE";
        public const string DYID_POKER_TABLE_SEATS = "DYID_POKER_TABLE_SEATS";
        public const string DYID_CHINESE_POKER_TABLE_SEATS = "DYID_CHINESE_POKER_TABLE_SEATS";
        public const string DYID_POKER_WINDFALL_SEATS = "DYID_POKER_WINDFALL_SEATS";
        public const string DYID_RUMMY_TABLE_SEATS = "DYID_RUMMY_TABLE_SEATS";
        public const string DYID_COMP_POINTS_EXCHANGE_TYPE = "DYID_COMP_POINTS_EXCHANGE_TYPE";
        public const string DYID_SCHEDULED_TOURNAMENT_TYPE = "DYID_SCHEDULED_TOURNAMENT_TYPE";
        public const string DYID_GAME_CATEGORY = "DYID_GAME_CATEGORY";
        public const string DYID_PLAYER_LEVEL_CHANGE_TYPE = "DYID_PLAYER_LEVEL_CHANGE_TYPE";
        public const string DYID_MONTHS = "DYID_MONTHS";
	    public const string DYID_TRANSFER_STATUSES = "DYID_TRANSFER_STATUSES";
	    public const string DYID_REGISTRATION_FORM_FIELD_STATUS = "DYID_REGISTRATION_FORM_FIELD_STATUS";
	    public const string DYID_PROFILE_FORM_FIELD_STATUS = "DYID_PROFILE_FORM_FIELD_STATUS";
        public const string DYID_REMOTE_GAME_SESSION_STATUS = "DYID_REMOTE_GAME_SESSION_STATUS"; 
        public const string DYID_INTEGRATION_TYPES = "DYID_INTEGRATION_TYPES";
        public const string DYID_REMOTE_HISTORY_ACTIVITY_STATUS = "DYID_REMOTE_HISTORY_ACTIVITY_STATUS";
        public const string DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY = "DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY";
        public const string DYID_PREPAID_CARD_STATUS_GROUPS = "DYID_PREPAID_CARD_STATUS_GROUPS";
        public const string DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS = "DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS";
        public const string DYID_TRANSACTION_HISTORY_TYPE = "DYID_TRANSACTION_HISTORY_TYPE";
        public const string DYID_TRANSACTION_PROMOCODE_STATUS = "DYID_TRANSACTION_PROMOCODE_STATUS";
        public const string DYID_TRANSACTION_PROMOCODE_USAGE_TYPE = "DYID_TRANSACTION_PROMOCODE_USAGE_TYPE";
        public const string DYID_LOGIN_TYPE = "DYID_LOGIN_TYPE";
	    public const string DYID_RESTRICTION_PERIOD_TYPE = "DYID_RESTRICTION_PERIOD_TYPE";
        public const string DYID_RESTRICTION_TYPE = "DYID_RESTRICTION_TYPE";
        public const string DYID_GAME_POT_ADJUSTMENT_TYPE = "DYID_GAME_POT_ADJUSTMENT_TYPE";
        public const string DYID_JACKPOT_ADJUSTMENT_TYPE = "DYID_JACKPOT_ADJUSTMENT_TYPE";
        public const string DYID_AVATAR_STATUS = "DYID_AVATAR_STATUS";
        public const string DYID_CURRENCY_EXCHANGE_POCKET_TYPE = "DYID_CURRENCY_EXCHANGE_POCKET_TYPE";
        public const string DYID_CURRENCY_EXCHANGE_WALLET_FILTER_TYPE = "DYID_CURRENCY_EXCHANGE_WALLET_FILTER_TYPE";
        public const string DYID_TAMPER_TOKEN_STATUS = "DYID_TAMPER_TOKEN_STATUS";
        public const string DYID_CONTEST_TYPE = "DYID_CONTEST_TYPE";
        public const string DYID_CONTEST_STATUS = "DYID_CONTEST_STATUS";
        public const string DYID_CONTEST_SETTINGS_STATUS = "DYID_CONTEST_SETTINGS_STATUS";
        public const string DYID_CONTEST_SETTINGS_PERIOD = "DYID_CONTEST_SETTINGS_PERIOD";
        public const string DYID_LOTTERY_POKER_COMBINATION = "DYID_LOTTERY_POKER_COMBINATION";
        public const string DYID_CONTEST_TYPE_GROUP = "DYID_CONTEST_TYPE_GROUP";
        public const string DYID_MISSION_TYPE_GROUP = "DYID_MISSION_TYPE_GROUP";
        public const string DYID_REQUESTED_REPORT_TYPE = "DYID_REQUESTED_REPORT_TYPE";
        public const string DYID_REQUESTED_REPORT_STATUS = "DYID_REQUESTED_REPORT_STATUS";
        public const string DYID_PLAYER_EXCLUSION_TYPE = "DYID_PLAYER_EXCLUSION_TYPE";
        public const string DYID_TOURNAMENT_RESULT_NOTIFICATION_TYPE = "DYID_TOURNAMENT_RESULT_NOTIFICATION_TYPE";
        public const string DYID_PLAYER_SEXTYPE = "DYID_PLAYER_SEXTYPE";
        public const string DYID_PROMO_WALLET_POCKET_TYPE = "DYID_PROMO_WALLET_POCKET_TYPE";
        public const string DYID_PROMO_USAGE_STATUS = "DYID_PROMO_USAGE_STATUS";
        public const string DYID_PROMO_TYPE = "DYID_PROMO_TYPE";
        public const string DYID_PROMO_EXPIRATION_PERIOD_TYPE = "DYID_PROMO_EXPIRATION_PERIOD_TYPE";
        public const string DYID_INITIATOR_TYPE = "DYID_INITIATOR_TYPE";
        public const string DYID_PROMO_BONUS_TYPE = "DYID_PROMO_BONUS_TYPE";
        public const string DYID_PROMO_BONUS_STATUS = "DYID_PROMO_BONUS_STATUS";
        public const string DYID_PROMO_BONUS_HISTORY_TYPE = "DYID_PROMO_BONUS_HISTORY_TYPE";
	    public const string DYID_PROMOTION_PRIORITY = "DYID_PROMOTION_PRIORITY";
	    public const string DYID_PROMOTION_STATUS = "DYID_PROMOTION_STATUS";
	    public const string DYID_GAME_BONUS_EXCHANGE_TYPE = "DYID_GAME_BONUS_EXCHANGE_TYPE";
	    public const string DYID_REVENUE_PER_FACE_OPERATION_TYPE = "DYID_REVENUE_PER_FACE_OPERATION_TYPE";
        public const string DYID_ADMIN_STATUS = "DYID_ADMIN_STATUS";
	    public const string DYID_BONUS_SETTING_TYPE = "DYID_BONUS_SETTING_TYPE";
        public const string DYID_PROMOTION_RECURRENCE = "DYID_PROMOTION_RECURRENCE";
	    public const string DYID_PROMOTION_DEFERRED_PAYMENT = "DYID_PROMOTION_DEFERRED_PAYMENT";
	    public const string DYID_PROMOTION_DEPOSIT_COUNT_METHOD = "DYID_PROMOTION_DEPOSIT_COUNT_METHOD";
	    public const string DYID_PROMO_P2P_EXPIRATION_PERIOD_TYPE = "DYID_PROMO_P2P_EXPIRATION_PERIOD_TYPE";
	    public const string DYID_GAME_NAMES = "DYID_GAME_NAMES";
        public const string DYID_TOURNAMENT_BREAK_PERIOD = "DYID_TOURNAMENT_BREAK_PERIOD";
        public const string DYID_AUDIT_LOG_OBJECT_TYPE = "DYID_AUDIT_LOG_OBJECT_TYPE";
        public const string DYID_AUDIT_LOG_OPERATION_CATEGORY = "DYID_AUDIT_LOG_OPERATION_CATEGORY";
        public const string DYID_AUDIT_LOG_OPERATION_TYPE = "DYID_AUDIT_LOG_OPERATION_TYPE";
        public const string DYID_OFC_ROYALTY = "DYID_OFC_ROYALTY";
        public const string DYID_OFC_FANTASY_TYPE = "DYID_OFC_FANTASY_TYPE";
        public const string DYID_OFC_FANTASY_GAME_SUFFIX = "DYID_OFC_FANTASY_GAME_SUFFIX";
        public const string DYID_PLAYER_NOTIFICATION_STATUS = "DYID_PLAYER_NOTIFICATION_STATUS";
        public const string DYID_SESSION_CLIENT_CATEGORY = "DYID_SESSION_CLIENT_CATEGORY";
        public const string DYID_SESSION_CLIENT = "DYID_SESSION_CLIENT";
        /// <summary>
        /// Here the value differs from the field name. DictionaryIds receives
        /// "DYID_CONTEST_ATTRIBUTES", and any code comparing against this constant compares against
        /// that string, not against "DYID_LEADERBOARD_ATTRIBUTES".
        /// </summary>
        public const string DYID_LEADERBOARD_ATTRIBUTES = "DYID_CONTEST_ATTRIBUTES";
        public const string DYID_POKER_TABLE_ATTRIBUTES = "DYID_POKER_TABLE_ATTRIBUTES";
        public const string DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES = "DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES";
        public const string DYID_TOURNAMENT_ATTRIBUTES = "DYID_TOURNAMENT_ATTRIBUTES";
        public const string DYID_TOURNAMENT_ATTRIBUTES_SHORT_NAMES = "DYID_TOURNAMENT_ATTRIBUTES_SHORT_NAMES";
        public const string DYID_WINDFALL_TOURNAMENT_ATTRIBUTES = "DYID_WINDFALL_TOURNAMENT_ATTRIBUTES";
        public const string DYID_CHINESE_POKER_TABLE_ATTRIBUTES = "DYID_CHINESE_POKER_TABLE_ATTRIBUTES";
        public const string DYID_TOURNAMENT_ATTRIBUTE_GROUPS = "DYID_TOURNAMENT_ATTRIBUTE_GROUPS";
        /// <summary>
        /// The attribute and attribute-group identifiers in this stretch follow the usual pattern:
        /// each value equals its name and starts with DYID_, so each one is collected into
        /// DictionaryIds.
        /// </summary>
        public const string DYID_POKER_TABLE_ATTRIBUTE_GROUPS = "DYID_POKER_TABLE_ATTRIBUTE_GROUPS";        
        public const string DYID_MISSION_TYPE = "DYID_MISSION_TYPE";
        public const string DYID_TOURNAMENT_PLAYER_STATUS = "DYID_TOURNAMENT_PLAYER_STATUS";
        public const string DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_STATUSES = "DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_STATUSES";
        public const string DYID_PLAYER_NOTIFICATION_TYPE = "DYID_PLAYER_NOTIFICATION_TYPE";
        public const string DYID_TOURNAMENT_ACTIONS_HISTORY = "DYID_TOURNAMENT_ACTIONS_HISTORY";
        public const string DYID_WINDFALL_ACTIONS_HISTORY = "DYID_WINDFALL_ACTIONS_HISTORY";
        public const string DYID_WALLET_SETTINGS_RESET_PERIOD = "DYID_WALLET_SETTINGS_RESET_PERIOD";
        public const string DYID_LEVELS_VISIBILITY = "DYID_LEVELS_VISIBILITY";
        public const string DYID_EXPORT_OPERATION = "DYID_EXPORT_OPERATION";
        public const string DYID_PLAYER_EMAIL_SETTING_TYPE = "DYID_PLAYER_EMAIL_SETTING_TYPE";
        public const string DYID_CAPTCHA_RESULT = "DYID_CAPTCHA_RESULT";
        public const string DYID_BAN_STATUS = "DYID_BAN_STATUS";
        public const string DYID_COMP_POINTS_EXCHANGE_LIMIT_PERIODS = "DYID_COMP_POINTS_EXCHANGE_LIMIT_PERIODS";
        public const string DYID_TOP_PLAYERS_FILTER_TYPE = "DYID_TOP_PLAYERS_FILTER_TYPE";
        public const string DYID_BALANCE_ADJUSTMENT_FILTER_TYPE = "DYID_BALANCE_ADJUSTMENT_FILTER_TYPE";
        public const string DYID_SHOW_INACTIVE_CONTESTS_PERIOD = "DYID_SHOW_INACTIVE_CONTESTS_PERIOD";
        public const string DYID_PLAYER_GROUP_USAGE_TYPE = "DYID_PLAYER_GROUP_USAGE_TYPE";
        public const string DYID_PLAYER_STATS_METRICS = "DYID_PLAYER_STATS_METRICS";
        public const string DYID_PLAYER_STATS_STEPS = "DYID_PLAYER_STATS_STEPS";
        public const string DYID_PLAYER_STATS_DIMENSION = "DYID_PLAYER_STATS_DIMENSION";
        public const string DYID_PLAYER_STATS_STATUS = "DYID_PLAYER_STATS_STATUS";
        public const string DYID_STATS_GAME_TYPE = "DYID_STATS_GAME_TYPE";
        public const string DYID_TICKET_EXPIRATION_REMINDER_PERIOD = "DYID_TICKET_EXPIRATION_REMINDER_PERIOD";
        public const string DYID_PLAY_TOURNAMENTS_MISSION_PLAYER_MUST = "DYID_PLAY_TOURNAMENTS_MISSION_PLAYER_MUST"; 
        public const string DYID_SUPPORTED_PAYMENT_MEANS_TYPE = "DYID_SUPPORTED_PAYMENT_MEANS_TYPE";
        public const string DYID_SUPPORTED_UNIFIED_PAYMENT_MEANS_TYPE = "DYID_SUPPORTED_UNIFIED_PAYMENT_MEANS_TYPE";
        public const string DYID_GAME_BONUS_STATUS = "DYID_GAME_BONUS_STATUS";
        public const string DYID_PLAY_LIMITS_GAME_TYPE = "DYID_PLAY_LIMITS_GAME_TYPE";
        public const string DYID_PLAY_LIMITS_CLIENT_GROUP = "DYID_PLAY_LIMITS_CLIENT_GROUP";
        public const string DYID_PLAY_LIMITS_GAME_META_TYPE = "DYID_PLAY_LIMITS_GAME_META_TYPE";
        public const string DYID_BLIND_POSITION = "DYID_BLIND_POSITION";
        public const string DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE = "DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE";
        public const string DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE = "DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE";
        public const string DYID_BLACK_LIST_SUSPICION_TYPE = "DYID_BLACK_LIST_SUSPICION_TYPE";
        public const string DYID_OTHERS_SUSPICION_TYPE = "DYID_OTHERS_SUSPICION_TYPE";
        public const string DYID_RANDOM_PRIZE_AUTOMATIC_ACTION_PERIOD = "DYID_RANDOM_PRIZE_AUTOMATIC_ACTION_PERIOD";
        public const string DYID_RANDOM_PRIZE_AUTOMATIC_ACTION = "DYID_RANDOM_PRIZE_AUTOMATIC_ACTION";
        public const string DYID_IOVATION_CHECK_RESULT_TYPE = "DYID_IOVATION_CHECK_RESULT_TYPE";
        public const string DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES = "DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES";
        public const string DYID_CLAN_STATUS = "DYID_CLAN_STATUS";
        public const string DYID_CLAN_JOINING_REQUEST_STATUS = "DYID_CLAN_JOINING_REQUEST_STATUS";
        public const string DYID_CLAN_MEMBER_ROLE = "DYID_CLAN_MEMBER_ROLE";
        public const string DYID_CLAN_MEMBER_STATUS = "DYID_CLAN_MEMBER_STATUS";
        public const string DYID_CLAN_GAME_TEMPLATE_STATUS = "DYID_CLAN_GAME_TEMPLATE_STATUS";
        public const string DYID_CLAN_TRANSFER_STATUS = "DYID_CLAN_TRANSFER_STATUS";
        public const string DYID_PRODUCT_TYPE = "DYID_PRODUCT_TYPE";
        public const string DYID_PRICE_TYPE = "DYID_PRICE_TYPE";
        public const string DYID_PRODUCT_STATUS = "DYID_PRODUCT_STATUS";
        public const string DYID_PURCHASE_STATUS = "DYID_PURCHASE_STATUS";
        public const string DYID_POKER_STATISTICS_HAND_ATTRIBUTE_GROUPS = "DYID_POKER_STATISTICS_HAND_ATTRIBUTE_GROUPS";
        public const string DYID_PLAYER_HAND_ATTRIBUTES = "DYID_PLAYER_HAND_ATTRIBUTES";
        public const string DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME = "DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME";
        public const string DYID_QUICKSEAT_BLOCK_TYPE = "DYID_QUICKSEAT_BLOCK_TYPE";
        public const string DYID_QUICKSEAT_BLOCK_STATUS = "DYID_QUICKSEAT_BLOCK_STATUS";
        public const string DYID_TABLE_GAMES_STATISTICS_PERIOD = "DYID_TABLE_GAMES_STATISTICS_PERIOD";
        public const string DYID_PROMOCODE_USAGE_PERIOD_UNIT = "DYID_PROMOCODE_USAGE_PERIOD_UNIT";
        public const string DYID_PLAYER_POSITION = "DYID_PLAYER_POSITION";
        public const string DYID_PRIZES_DISTRIBUTION_RULE = "DYID_PRIZES_DISTRIBUTION_RULE";
        public const string DYID_THIRD_PARTY_SOFT = "DYID_THIRD_PARTY_SOFT";
        public const string DYID_THIRD_PARTY_SOFT_CATEGORY = "DYID_THIRD_PARTY_SOFT_CATEGORY";
        public const string DYID_SMS_PROVIDER_TYPE = "DYID_SMS_PROVIDER_TYPE";
        public const string DYID_SMS_SOURCE = "DYID_SMS_SOURCE";
        public const string DYID_AVATARS_PACK_STATUS = "DYID_AVATARS_PACK_STATUS";
        public const string DYID_PLAYER_ATTRIBUTE_TYPE = "DYID_PLAYER_ATTRIBUTE_TYPE";
        public const string DYID_COUNTER_PERIOD_TYPE = "DYID_COUNTER_PERIOD_TYPE";
        public const string DYID_PERIODIC_COUNTER_TYPE = "DYID_PERIODIC_COUNTER_TYPE";
        public const string DYID_STORED_FILE_STATUS = "DYID_STORED_FILE_STATUS";
        /// <summary>
        /// This is the last constant of the DYID_ group. The group has no fixed length, because the
        /// collecting loop holds no list of names and takes any literal string field whose value
        /// carries the prefix.
        /// </summary>
        public const string DYID_STORED_FILE_TYPE = "DYID_STORED_FILE_TYPE";

        #endregion

        #region Synthetic Dictionaries

        /// <summary>
        /// Synthetic identifiers start with SYNTH_, so the prefix test in the static constructor
        /// skips each of them and none appears in DictionaryIds. Callers can reach them only
        /// through the constants themselves, not by enumerating the list.
        /// </summary>
        public const string SYNTH_COUNTRIES = "SYNTH_COUNTRIES";
        public const string SYNTH_COUNTRIES_WITH_ALL = "SYNTH_COUNTRIES_WITH_ALL";
        public const string SYNTH_COUNTRIES_WITHOUT_NA = "SYNTH_COUNTRIES_WITHOUT_NA";
        public const string SYNTH_BLACK_LIST_TYPES_WOCOUNTRY = "SYNTH_BLACK_LIST_TYPES_WOCOUNTRY";
        public const string SYNTH_ON_OFF = "SYNTH_ON_OFF";
        public const string SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL = "SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL";
        public const string SYNTH_TOURNEY_TYPE_FOR_PLAYER_NOTIFICATION = "SYNTH_TOURNEY_TYPE_FOR_PLAYER_NOTIFICATION";
        public const string SYNTH_SCHEDULED_TOURNAMENT_TYPE = "SYNTH_SCHEDULED_TOURNAMENT_TYPE";        
        /// <summary>
        /// The value here is "SYNTH__GAME_CATEGORY", with a double underscore and without the rest
        /// of the field name's words. Any lookup keyed by this constant uses that exact string. It
        /// starts with SYNTH_, so like the rest of this group it is left out of DictionaryIds.
        /// </summary>
        public const string SYNTH_GAME_CATEGORY_FOR_PLAYER_NOTIFICATION = "SYNTH__GAME_CATEGORY";
        public const string SYNTH_CARDS_EMISSION_PAYMENT_TYPE = "SYNTH_CARDS_EMISSION_PAYMENT_TYPE";
        public const string SYNTH_PLAYER_AND_AGENT_USER_TYPE = "SYNTH_PLAYER_AND_AGENT_USER_TYPE";
        public const string SYNTH_TRANSACTION_USER_TYPE = "SYNTH_TRANSACTION_USER_TYPE";
        public const string SYNTH_CREATOR_TYPE = "SYNTH_CREATOR_TYPE";
        public const string SYNTH_REFERRER_TYPE = "SYNTH_REFERRER_TYPE";
        public const string SYNTH_CONDITION_REFERRER_TYPE = "SYNTH_CONDITION_REFERRER_TYPE";
        public const string SYNTH_RESTRICTION_PERIOD_TYPE = "SYNTH_RESTRICTION_PERIOD_TYPE";
        public const string SYNTH_PLAYER_SEXTYPE = "SYNTH_PLAYER_SEXTYPE";
        public const string SYNTH_PLAYER_STATUS = "SYNTH_PLAYER_STATUS";
        public const string SYNTH_MAILING_PLAYER_STATUS = "SYNTH_MAILING_PLAYER_STATUS";
        public const string SYNTH_ACTIVE_PLAYER_STATUS = "SYNTH_ACTIVE_PLAYER_STATUS";
        public const string SYNTH_TRUSTED_NOT_TRUSTED = "SYNTH_TRUSTED_NOT_TRUSTED";
        public const string SYNTH_ALLOWED_DENIED = "SYNTH_ALLOWED_DENIED";
        public const string SYNTH_TRUSTED_NOT_TRUSTED_ANY = "SYNTH_TRUSTED_NOT_TRUSTED_ANY";
        public const string SYNTH_PROMO_TYPE = "SYNTH_PROMO_TYPE";
        public const string SYNTH_ACCOUNTING_OPERATIONS_CONTEXT = "SYNTH_ACCOUNTING_OPERATIONS_CONTEXT";
        public const string SYNTH_LEADERBOARD_SETTINGS_PERIODS = "SYNTH_LEADERBOARD_SETTINGS_PERIODS";
        public const string SYNTH_LEADERBOARD_SETTINGS_PERIOD = "SYNTH_LEADERBOARD_SETTINGS_PERIOD";
        public const string SYNTH_MEDAL_TYPES = "SYNTH_MEDAL_TYPES";
        public const string SYNTH_OPERATING_SYSTEM_TYPE = "SYNTH_OPERATING_SYSTEM_TYPE";
        public const string SYNTH_PLAYER_ACCESS_AREA = "SYNTH_PLAYER_ACCESS_AREA";
        public const string SYNTH_AGENT_ACCESS_AREA = "SYNTH_AGENT_ACCESS_AREA";
        public const string SYNTH_AFFILIATE_ACCESS_AREA = "SYNTH_AFFILIATE_ACCESS_AREA";
        public const string SYNTH_REMOTE_HISTORY_ACTIVITY_CATEGORY = "SYNTH_REMOTE_HISTORY_ACTIVITY_CATEGORY";
        public const string SYNTH_PAYMENT_SYSTEMS = "SYNTH_PAYMENT_SYSTEMS";
        public const string SYNTH_LANGUAGES = "SYNTH_LANGUAGES";
        public const string SYNTH_NEWS_TYPES = "SYNTH_NEWS_TYPES";
        public const string SYNTH_TEMPLATE_TYPES = "SYNTH_TEMPLATE_TYPES";
        public const string SYNTH_TOURNAMENT_SETTINGS_STATUS = "SYNTH_TOURNAMENT_SETTINGS_STATUS";
        public const string SYNTH_TOURNAMENT_SERIES_STATUS = "SYNTH_TOURNAMENT_SERIES_STATUS";
        /// <summary>
        /// These sorted and filtered variants are separate strings from DYID_TOURNAMENT_ATTRIBUTES,
        /// DYID_POKER_TABLE_ATTRIBUTES and their short-name counterparts. A lookup by one of these
        /// ids will not match the DYID_ entries, and these ids are absent from DictionaryIds.
        /// </summary>
        public const string SYNTH_SORTED_TOURNAMENT_ATTRIBUTES = "SYNTH_SORTED_TOURNAMENT_ATTRIBUTES";
        public const string SYNTH_SORTED_TOURNAMENT_ATTRIBUTES_SHORT_NAMES = "SYNTH_SORTED_TOURNAMENT_ATTRIBUTES_SHORT_NAMES";
        public const string SYNTH_SORTED_POKER_TABLE_ATTRIBUTES = "SYNTH_SORTED_POKER_TABLE_ATTRIBUTES";
        public const string SYNTH_SORTED_POKER_TABLE_ATTRIBUTES_SHORT_NAMES = "SYNTH_SORTED_POKER_TABLE_ATTRIBUTES_SHORT_NAMES";
        public const string SYNTH_POKER_TABLE_ATTRIBUTES_WITHOUT_TABLE_BOOST = "SYNTH_POKER_TABLE_ATTRIBUTES_WITHOUT_TABLE_BOOST";
        public const string SYNTH_POKER_CHINESE_TABLE_ATTRIBUTES = "SYNTH_POKER_CHINESE_TABLE_ATTRIBUTES";
        public const string SYNTH_PAYMENT_MEAN_STATUSES = "SYNTH_PAYMENT_MEAN_STATUSES";
        public const string SYNTH_HAS_PAYMENT_MEAN_STATES = "SYNTH_HAS_PAYMENT_MEAN_STATES";
        public const string SYNTH_RESTRICTION_TYPE = "SYNTH_RESTRICTION_TYPE";
        public const string SYNTH_JACKPOT_TYPE = "SYNTH_JACKPOT_TYPE";
        public const string SYNTH_AVATARS_PACK_STATUS = "SYNTH_AVATARS_PACK_STATUS";
        /// <summary>
        /// This is the last synthetic constant. Adding another SYNTH_ constant needs no change to
        /// the static constructor, because the prefix test already leaves it out.
        /// </summary>
        public const string SYNTH_CURRENCY = "SYNTH_CURRENCY";

        #endregion

        /// <summary>
        /// The static constructor fills this once, and its private setter means nothing outside the
        /// class reassigns it. The object behind it is a Collection&lt;string&gt;, which accepts
        /// Add and Remove. Because it is one shared static instance, a change made through this
        /// property is seen by every later reader in the same application domain. Its order is
        /// whatever GetFields returned, and .NET does not promise that this matches declaration
        /// order.
        /// </summary>
        public static ICollection<string> DictionaryIds { get; private set; }

        /// <summary>
        /// Runs once, just before DictionaryIds is first read. Reading a const does not trigger it,
        /// because the compiler substitutes the value instead of touching the type. If this
        /// constructor threw, the type would stay unusable and every later access to DictionaryIds
        /// would raise TypeInitializationException.
        /// </summary>
        static DictionariesEnum()
        {
            // The list starts empty, so if no field passes the filters the property holds an empty
            // collection rather than null.
            DictionaryIds = new Collection<string>();
            // GetFields with no arguments returns the public fields, both static and instance. The
            // private field behind DictionaryIds is not listed, and DictionaryIds itself is a
            // property, so the loop sees only the declared constants.
            foreach (FieldInfo field in typeof(DictionariesEnum).GetFields())
            {
                // Keeps only public literal string fields, which here is exactly the set of const
                // string declarations. A static readonly string, or a const of another type, would
                // be skipped even if its value began with DYID_.
                if (!field.FieldType.Equals(typeof(string)) || !field.IsPublic || !field.IsLiteral)
                    continue;

                // GetValue takes null because const fields are static and need no instance. The
                // cast cannot fail, because the type check above has already passed. A const
                // string declared as null would make the next line throw, and none here is null.
                var value = (string)field.GetValue(null);
                // An ordinal, case-sensitive prefix test: IndexOf returns 0 only when the value
                // starts with "DYID_". For example, "DYID_USER_TYPE" gives 0 and is added, while
                // "SYNTH_CURRENCY" and "SYNTH__GAME_CATEGORY" each give -1 and are skipped. A
                // value holding "DYID_" later in the string would give a positive index and also
                // be skipped. Nothing checks for duplicates, so two constants sharing one value
                // would both be added.
                if (value.IndexOf("DYID_", StringComparison.Ordinal) == 0)
                    DictionaryIds.Add(value);
            }
        }
    }


    #endregion
}
