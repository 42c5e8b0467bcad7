/*
 * Content of the player verification form: profile and address fields, stored documents, and
 * verification flags for email, phone, address and SSN. The address and SSN checks also carry an
 * optional verification date and initiator.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TVerifyPlayerFormContent : TBaseTransportObject
    {
        public string address;
        public bool addressVerified;
        public DateTime? addressVerifiedDate;
        public TInitiator addressVerifiedInitiator;
        public TBirthday birthday;
        public string city;
        public TGuid country;
        public TPlayerDocument[] documents;
        public string email;
        public bool emailVerified;
        public string firstName;
        /// <summary>
        /// Declared here because the class derives from TBaseTransportObject rather than an
        /// identifiable base.
        /// </summary>
        public TGuid id;
        public string lastName;
        public string login;
        public string phone;
        public bool phoneVerified;
        public DateTime? regDate;
        public TGuid sex;
        public string ssn;
        public bool ssnVerified;
        public DateTime? ssnVerifiedDate;
        public TInitiator ssnVerifiedInitiator;
        public string state;
        public TGuid status;
        public bool trusted;
        public string zipcode;
    }
}
