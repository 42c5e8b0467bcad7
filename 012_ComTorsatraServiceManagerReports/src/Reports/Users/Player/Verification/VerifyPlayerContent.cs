using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// Everything the verification form shows for one player: the player, the SSN and address
    /// blocks and the other documents.
    /// </summary>
    public class VerifyPlayerContent
    {
        public VerifyPlayerContent(PlayerInfo player, SsnInfo ssn, AddressInfo address, BlockInfo other, DateTime? minWaitingDocumentDate)
        {
            Player = player;
            Ssn = ssn;
            Address = address;
            Other = other;
            MinWaitingDocumentDate = minWaitingDocumentDate;
        }

        public PlayerInfo Player { get; }
        public SsnInfo Ssn { get; }
        public AddressInfo Address { get; }
        public BlockInfo Other { get; }

        /// <summary>
        /// Date of the player's oldest waiting document; null when none is waiting.
        /// </summary>
        public DateTime? MinWaitingDocumentDate { get; }

        public void ExpandBlocks()
        {
            Ssn.Expand();
            Address.Expand();
            Other.Expand();
        }
    }
}
