/*
 * Mutable holder of the player details in the verification form; the transport converter fills it
 * through an object initializer.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// The player part of the verification form.
    /// </summary>
    public class PlayerInfo
    {
        public BLBaseGUID Id { get; set; }
        public string Login { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Nullable, and the converter keeps only the date part, dropping any time of day.
        /// </summary>
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// Holds the text looked up in the DYID_PLAYER_SEXTYPE dictionary by the transport key, not
        /// the raw key.
        /// </summary>
        public string Sex { get; set; }
        public DateTime Registration { get; set; }
        public PlayerStatus Status { get; set; }
        public bool IsTrusted { get; set; }
        public string Email { get; set; }
        public bool EmailVerified { get; set; }
        public string Phone { get; set; }
        public bool PhoneVerified { get; set; }
    }
}
