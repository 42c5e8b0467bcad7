/*
 * Paged player-selection filter for mailings. It covers balance, deposit count and sum, account
 * opening dates, inactivity, levels, groups, sex, status, network names, email, login, short id,
 * promo code and attributes. It closely mirrors TBonusListFilter, but counts deposits with an int
 * range rather than a long range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMailingListFilter : TBaseFilter
    {
        public TPlayerAttributesFilter attributes;
        public TDecimalRange balance;
        public TIntRange depositsCount;
        public TDecimalRange depositsSum;
        public TPlayerEmail email;
        /// <summary>
        /// The matching field in TBonusListFilter is named haveOpennedAccount, so the two classes
        /// do not share this field name.
        /// </summary>
        public TDateRange haveOpenedAccount;
        public TGuid letterTemplate;
        public TGuid[] levelGuids;
        public TPlayerLogin login;
        public string[] networkNames;
        public TLongRange notLoggedInFor;
        /// <summary>
        /// These are plain bools, so they default to false and cannot be left null.
        /// </summary>
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public TGuid[] playerGroupGuids;
        public TGuid[] playerSexGuids;
        public string registrationPromoCode;
        public TPlayerShortId shortId;
        public TGuid[] userStatus;
    }
}
