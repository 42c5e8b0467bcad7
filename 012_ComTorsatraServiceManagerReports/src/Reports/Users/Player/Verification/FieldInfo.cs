/*
 * Models the verifiable fields of the verification form. FieldInfo adds the player id and the last
 * verification state to a document block, and SsnInfo and AddressInfo each add that field's own
 * text. All of these values are fixed at construction, and only the inherited expanded state
 * changes.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// A verifiable player field (SSN or address) with its documents and its last verification.
    /// </summary>
    public class FieldInfo : BlockInfo
    {
        /// <summary>
        /// verificationDate and verificatorName can be null; the converter reads the initiator's
        /// name with ?., so a missing initiator gives a null name.
        /// </summary>
        public FieldInfo(BLBaseGUID playerId, bool isVerified, DateTime? verificationDate, string verificatorName,
            IReadOnlyCollection<Document> documents)
            : base(documents)
        {
            PlayerId = playerId;
            IsVerified = isVerified;
            VerificationDate = verificationDate;
            VerificatorName = verificatorName;
        }

        public BLBaseGUID PlayerId { get; }
        /// <summary>
        /// IsVerified is its own flag and is not derived from VerificationDate.
        /// </summary>
        public bool IsVerified { get; }
        public DateTime? VerificationDate { get; }
        public string VerificatorName { get; }
    }

    /// <summary>
    /// The converter gives this block the documents of type Identity.
    /// </summary>
    public class SsnInfo : FieldInfo
    {
        public SsnInfo(string ssn, BLBaseGUID playerId, bool isVerified, DateTime? verificationDate, string verificatorName,
            IReadOnlyCollection<Document> documents)
            : base(playerId, isVerified, verificationDate, verificatorName, documents)
        {
            Ssn = ssn;
        }

        public string Ssn { get; }
    }

    /// <summary>
    /// The converter gives this block the documents of type Address.
    /// </summary>
    public class AddressInfo : FieldInfo
    {
        public AddressInfo(string address, BLBaseGUID playerId, bool isVerified, DateTime? verificationDate, string verificatorName,
            IReadOnlyCollection<Document> documents)
            : base(playerId, isVerified, verificationDate, verificatorName, documents)
        {
            Address = address;
        }

        public string Address { get; }
    }
}
