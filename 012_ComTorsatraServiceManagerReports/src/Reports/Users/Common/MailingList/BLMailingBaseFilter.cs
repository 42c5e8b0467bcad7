using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    /// <summary>
    /// Base of the mailing-list filters: the letter template chosen for sending travels inside the
    /// filter's transport.
    /// </summary>
    [Serializable]
    internal abstract class BLMailingBaseFilter : BLReportBaseFilter, IMailingListFilter {
        protected BLBaseGUID templateId;

        protected BLMailingBaseFilter() { }

        protected BLMailingBaseFilter(IServer server) : base(server) { }

        protected BLMailingBaseFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        public void SetTemplateId(BLBaseGUID templateId) {
            this.templateId = templateId;
        }

        /// <summary>
        /// The email template type whose templates may be sent to this list.
        /// </summary>
        public abstract BLBaseGUID GetLinkedMailingListType();

        public TBaseTransportObject CreateTransport() {
            return (TBaseTransportObject) GetTransport();
        }
    }
}
