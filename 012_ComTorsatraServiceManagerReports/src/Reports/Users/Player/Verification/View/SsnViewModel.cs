/*
 * Verifiable field for a player's SSN in a block of Identity documents. SetSsnInfo loads the
 * shared field state through SetFieldInfo before it sets Ssn. MarkAsVerified sends the player id,
 * the verified flag and the ids of waiting documents to approve to the repository in one call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal class SsnViewModel : VerifiableFieldViewModel
    {
        private string ssn;

        public SsnViewModel(SessionContext context, DocumentRepository repository)
            : base(context, repository)
        {
        }

        public string Ssn
        {
            get => this.ssn;
            set => this.SetPropertyValue(ref this.ssn, value);
        }

        protected override DocumentType DocumentType => DocumentType.Identity;

        public void SetSsnInfo(SsnInfo ssnInfo)
        {
            this.SetFieldInfo(ssnInfo);
            this.Ssn = ssnInfo.Ssn;
        }

        protected override Task<bool> MarkAsVerified(
            bool isVerified, IReadOnlyCollection<BLBaseGUID> waitingDocsToApprove)
        {
            return this.repository.MarkSsnAsVerified(this.playerId, isVerified, waitingDocsToApprove);
        }
    }
}
