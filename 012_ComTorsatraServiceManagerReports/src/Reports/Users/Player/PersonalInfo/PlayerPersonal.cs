/*
 * Holds one player's personal data as an Entity keyed by BLBaseGUID. The avatar, login, status,
 * trust flag and language are fixed at construction. The other contact, identity and address
 * fields are settable, and several carry matching verification flags.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    internal class PlayerPersonal : Entity
    {
        /// <summary>
        /// Only the read-only fields are set here; all settable properties start at their defaults
        /// until assigned.
        /// </summary>
        public PlayerPersonal(BLBaseGUID id, byte[] avatar, string login, PlayerStatus status, bool isTrusted, string language) : base(id)
        {
            Avatar = avatar;
            Login = login;
            Status = status;
            IsTrusted = isTrusted;
            Language = language;
        }

        public byte[] Avatar { get; }

        public string Login { get; }

        public PlayerStatus Status { get; }

        public bool IsTrusted { get; }

        public string Language { get; }

        public string Face { get; set; }

        public string Nickname { get; set; }

        public string Email { get; set; }

        public bool EmailVerified { get; set; }

        public string Phone { get; set; }

        public bool PhoneVerified { get; set; }

        public string Ssn { get; set; }

        public bool SsnVerified { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public BLBirthday Birthday { get; set; }

        public BLBaseGUID SexId { get; set; }

        public string Address { get; set; }

        public bool AddressVerified { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public BLBaseGUID CountryId { get; set; }
    }
}
