/*
 * Immutable record of how a player was referred: an optional date, the promo code name and the
 * initiator's login, all taken as given from the transport.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    public class ReferringInfo
    {
        public ReferringInfo(DateTime? referringDate, string promoCode, string initiatorLogin)
        {
            ReferringDate = referringDate;
            PromoCode = promoCode;
            InitiatorLogin = initiatorLogin;
        }

        public DateTime? ReferringDate { get; }
        public string PromoCode { get; }
        public string InitiatorLogin { get; }
    }
}
