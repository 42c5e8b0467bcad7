using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    /// <summary>
    /// Address block, whose documents are stored as the Address type.
    /// </summary>
    internal class AddressViewModel : VerifiableFieldViewModel
    {
        private string address;

        public AddressViewModel(SessionContext context, DocumentRepository repository)
            : base(context, repository)
        {
        }

        public string Address
        {
            get => this.address;
            set => this.SetPropertyValue(ref this.address, value);
        }

        protected override DocumentType DocumentType => DocumentType.Address;

        /// <summary>
        /// Base field state is applied first, then the address text.
        /// </summary>
        public void SetAddressInfo(AddressInfo addressInfo)
        {
            this.SetFieldInfo(addressInfo);
            this.Address = addressInfo.Address;
        }

        /// <summary>
        /// Waiting documents to approve are sent in the same call that changes the address
        /// verified flag.
        /// </summary>
        protected override Task<bool> MarkAsVerified(
            bool isVerified, IReadOnlyCollection<BLBaseGUID> waitingDocsToApprove)
        {
            return this.repository.MarkAddressAsVerified(this.playerId, isVerified, waitingDocsToApprove);
        }
    }
}
