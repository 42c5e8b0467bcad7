/*
 * Player record built on TUser, adding contact details, verification and trust flags, wallet ids,
 * attributes and the comp points level; reactivationDate is nullable, so it can be empty.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayer : TUser
    {
        public TGuid affiliateWallet;
        public TPlayerAttribute[] attributes;
        public TPlayerLevelName compPointsLevel;
        public string email;
        public bool emailConfirmed;
        public TGuid preferredWallet;
        public DateTime? reactivationDate;
        public TGuid sex;
        public string ssn;
        public bool ssnVerified;
        public bool trusted;
    }
}
