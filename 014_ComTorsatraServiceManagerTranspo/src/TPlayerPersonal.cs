/*
 * Editable personal profile of a player: identity, contact and address fields with verification
 * flags for email, phone, address and SSN, plus avatar, birthday, language, custom field values,
 * wallet, status and trust.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPersonal : TIdentifiableTransportObject
    {
        public string address;
        public bool addressVerified;
        public TAvatar avatar;
        public TBirthday birthday;
        public string city;
        public TGuid country;
        public TCustomFieldValue[] customFieldValues;
        public string email;
        public bool emailVerified;
        public string face;
        public string firstName;
        public TLangCode language;
        public string lastName;
        public string login;
        public string nickname;
        public string password;
        public string phone;
        public bool phoneVerified;
        public TGuid preferredWallet;
        /// <summary>
        /// Nullable, so a player can have no reactivation date.
        /// </summary>
        public DateTime? reactivationDate;
        public TGuid sex;
        /// <summary>
        /// A plain int, so it reads 0 when not assigned.
        /// </summary>
        public int shortId;
        public string ssn;
        public bool ssnVerified;
        public string state;
        public TGuid status;
        public bool trusted;
        public string zipcode;
    }
}
