/*
 * Paged player-selection filter for bonuses. It covers balance, deposit and withdrawal sums and
 * counts, game rounds, wins and losses, inactivity, birthdays, account opening dates, levels,
 * groups, sex, status, email, short id, promo code and player attributes. Most criteria are ranges
 * or id arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBonusListFilter : TBaseFilter
    {
        public TDecimalRange balance;
        /// <summary>
        /// The birthday criteria differ in shape: the day of the month is an int range, while the
        /// months are a list of ids.
        /// </summary>
        public TIntRange birthDayOfMonth;
        public TGuid[] birthMonths;
        public TGuid[] depositDeclinedStatus;
        public TDecimalRange depositsSum;
        public TPlayerEmail email;
        public TDateRange filterTimePeriod;
        public TLongRange gameRounds;
        public bool? hasDeposits;
        public TDateRange haveOpennedAccount;
        public TGuid letterTemplate;
        public TGuid[] levelGuids;
        public TLongRange notLoggedInFor;
        public TLongRange numberOfDeposits;
        public TLongRange numberOfWithdraws;
        /// <summary>
        /// These are plain bools, unlike the bool? hasDeposits, so they default to false and cannot
        /// be left null.
        /// </summary>
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public TPlayerAttributesFilter playerAttributes;
        public TGuid[] playerGroupGuids;
        public TGuid[] playerSexGuids;
        public string registrationPromoCode;
        public TPlayerShortId shortId;
        public TLongRange totalLoses;
        public TLongRange totalWins;
        public TGuid[] userStatus;
        public TDecimalRange withdrawsSum;
    }
}
