/*
 * Selects players by identity fields (first, last and full name, login, nickname, alias, short id,
 * email, phone, ssn), statuses, levels, sex, country, groups, birth month and day, IP, wallet and
 * balance range, networks, registration and last visit dates, promo code, referrer, affiliate and
 * attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersFilter : TBaseFilter
    {
        public TGuid[] statusesIdList;
        public TGuid[] sexGuids;
        public TGuid country;
        public TGuid[] levelGuids;
        public string fullName;
        public TGuid[] playerGroupGuids;
        /// <summary>
        /// These two group flags are plain bools, so unlike the nullable receiveNews and trusted
        /// they always hold a value, false by default.
        /// </summary>
        public bool permanentlyIncludedInGroups;
        public bool permanentlyExcludedFromGroups;
        public string lastName;
        public string firstName;
        public string ipAddress;
        public TGuid[] birthMonths;
        public TIntRange birthDayOfMonth;
        public bool? receiveNews;
        public string registrationPromoCode;
        public TDecimalRange balanceAmount;
        public string[] networkNames;
        public TAliasFilterValue aliasFilterValue;
        public TPlayerEmail email;
        public TPlayerLogin login;
        public string ssn;
        public string phone;
        public bool? trusted;
        public TPlayerNickname nickName;
        public TPlayerShortId shortId;
        public TDateRange lastVisitDate;
        public TDateRange regDate;
        public string referringPlayerLogin;
        public TPlayerAttributesFilter attributes;
        public TGuid wallet;
        public string affiliateLogin;
    }
}
