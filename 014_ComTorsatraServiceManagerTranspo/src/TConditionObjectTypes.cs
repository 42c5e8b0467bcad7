/*
 * Holds an integer code for each kind of value a condition can test. Sums over a period form
 * families for deposits, approved deposits, approved withdrawals, earned comp points, gain/loss
 * and revenue. Classes come as lifetime and rolling pairs for depositors, withdrawers, revenue and
 * gain/loss. Further groups count the days since a product was last played, and others name single
 * attributes of players, games and tournaments or plain typed values such as boolean, integer,
 * string, money and IP.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Every member is an instance field, not a constant, so each one is 0 until assigned and must
    /// be read from a populated instance.
    /// </summary>
    public class TConditionObjectTypes: TBaseTransportObject
    {
        /// <summary>
        /// The seven approved-deposit sums follow the period pattern that every sum family uses:
        /// CURRENT_DAY, CURRENT_MONTH, CURRENT_WEEK, LAST_DAY, LAST_MONTH, LAST_WEEK and TOTAL,
        /// declared alphabetically.
        /// </summary>
        public int APPROVED_DEPOSIT_SUM_CURRENT_DAY;
        public int APPROVED_DEPOSIT_SUM_CURRENT_MONTH;
        public int APPROVED_DEPOSIT_SUM_CURRENT_WEEK;
        public int APPROVED_DEPOSIT_SUM_LAST_DAY;
        public int APPROVED_DEPOSIT_SUM_LAST_MONTH;
        public int APPROVED_DEPOSIT_SUM_LAST_WEEK;
        public int APPROVED_DEPOSIT_SUM_TOTAL;
        public int APPROVED_WITHDRAWAL_SUM_CURRENT_DAY;
        public int APPROVED_WITHDRAWAL_SUM_CURRENT_MONTH;
        public int APPROVED_WITHDRAWAL_SUM_CURRENT_WEEK;
        public int APPROVED_WITHDRAWAL_SUM_LAST_DAY;
        public int APPROVED_WITHDRAWAL_SUM_LAST_MONTH;
        public int APPROVED_WITHDRAWAL_SUM_LAST_WEEK;
        public int APPROVED_WITHDRAWAL_SUM_TOTAL;
        public int BOOLEAN_TYPE;
        public int CASINO_GAME;
        public int CASINO_GAME_CATEGORY;
        public int CLAN;
        public int COUNTRY_REGION_TYPE;
        public int COUNTRY_TYPE;
        public int DATE_SERVER_TIMEZONE;
        /// <summary>
        /// Each DAYS_SINCE_LAST code names one product: boost, casino game, sit and go, table,
        /// tournament or windfall.
        /// </summary>
        public int DAYS_SINCE_LAST_BOOST_PLAYED;
        public int DAYS_SINCE_LAST_CASINO_GAME_PLAYED;
        public int DAYS_SINCE_LAST_SIT_AND_GO_PLAYED;
        public int DAYS_SINCE_LAST_TABLE_PLAYED;
        public int DAYS_SINCE_LAST_TOURNAMENT_PLAYED;
        public int DAYS_SINCE_LAST_WINDFALL_PLAYED;
        /// <summary>
        /// Class codes come in LIFETIME and ROLLING pairs, here and for gain/loss, revenue and
        /// withdrawers.
        /// </summary>
        public int DEPOSITOR_CLASS_LIFETIME;
        public int DEPOSITOR_CLASS_ROLLING;
        public int DEPOSIT_SUM_CURRENT_DAY;
        public int DEPOSIT_SUM_CURRENT_MONTH;
        public int DEPOSIT_SUM_CURRENT_WEEK;
        public int DEPOSIT_SUM_LAST_DAY;
        public int DEPOSIT_SUM_LAST_MONTH;
        public int DEPOSIT_SUM_LAST_WEEK;
        public int DEPOSIT_SUM_TOTAL;
        public int EARNED_CP_CURRENT_DAY;
        public int EARNED_CP_CURRENT_MONTH;
        public int EARNED_CP_CURRENT_WEEK;
        public int EARNED_CP_LAST_DAY;
        public int EARNED_CP_LAST_MONTH;
        public int EARNED_CP_LAST_WEEK;
        public int EARNED_CP_TOTAL;
        public int EXTENDED_MONEY;
        public int FACE_TYPE;
        public int FAVORITE_GAME;
        public int FAVORITE_GAME_KIND;
        public int GAINLOSS_CLASS_LIFETIME;
        public int GAINLOSS_CLASS_ROLLING;
        public int GAINLOSS_CURRENT_DAY;
        public int GAINLOSS_CURRENT_MONTH;
        public int GAINLOSS_CURRENT_WEEK;
        public int GAINLOSS_LAST_DAY;
        public int GAINLOSS_LAST_MONTH;
        public int GAINLOSS_LAST_WEEK;
        public int GAINLOSS_TOTAL;
        public int GAME;
        public int GAMER_STYLE;
        public int GAME_CURRENCY;
        public int INTEGER_FORMULA;
        public int INTEGER_TYPE;
        public int IP_TYPE;
        public int LANGUAGE_TYPE;
        public int MONEY_TYPE;
        public int OPERATING_SYSTEM;
        public int PLAYER_BIRTHDAY;
        public int PLAYER_CP_LEVEL_TYPE;
        public int PLAYER_GROUP;
        public int PLAYER_SEX_TYPE;
        public int PLAYER_STATUS;
        public int POKER_TABLE_ATTRIBUTE;
        public int PROMO_CODE;
        public int REFERRER_TYPE;
        public int REMOTE_CASINO_GAME;
        public int REMOTE_CASINO_SYSTEM;
        public int REVENUE_CLASS_LIFETIME;
        public int REVENUE_CLASS_ROLLING;
        public int REVENUE_CURRENT_DAY;
        public int REVENUE_CURRENT_MONTH;
        public int REVENUE_CURRENT_WEEK;
        public int REVENUE_LAST_DAY;
        public int REVENUE_LAST_MONTH;
        public int REVENUE_LAST_WEEK;
        public int REVENUE_TOTAL;
        public int SEATS_COUNT;
        public int SLOT_MACHINE_AVAILABILITY_TYPE;
        public int STATS_GAME_TYPE;
        public int STRING_TYPE;
        public int SUSPICION_TYPE;
        public int TAG;
        public int TOURNAMENT_ATTRIBUTE;
        public int TOURNAMENT_CURRENCY;
        public int TOURNAMENT_REGISTRATION_TYPE;
        public int TOURNAMENT_TYPE;
        public int USER_LOGIN;
        public int WINDFALL_MULTIPLIER;
        public int WITHDRAWER_CLASS_LIFETIME;
        public int WITHDRAWER_CLASS_ROLLING;
    }
}
