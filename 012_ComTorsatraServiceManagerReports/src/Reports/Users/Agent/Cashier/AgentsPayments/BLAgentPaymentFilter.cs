/*
 * Collects the agent revenue payment search criteria: a date range, an agent login mask and a set
 * of faces, on top of the wallet selection from BLMultiCashWalletFilter. GetTransport turns these
 * into a TAgentRevenuePaymentFilter through TLConverter. It then lets the base InitFilter add its
 * part before returning the object.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.Reports.Registrators;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System.Runtime.Serialization;

    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    internal class BLAgentPaymentFilter : BLMultiCashWalletFilter
    {
        /// <summary>
        /// These fields are set only through the properties and have no defaults, so they stay null
        /// until assigned.
        /// </summary>
        private BLDateTimeRange datePeriod;
        private string agentLogin;
        private FaceFilter networks;

        protected BLAgentPaymentFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Restores only what the base reads from the serialization info; none of the three fields
        /// here is read in this constructor.
        /// </summary>
        protected BLAgentPaymentFilter(SerializationInfo si, StreamingContext ctx) :
            base(si, ctx)
        {
        }

        protected BLAgentPaymentFilter()
        {
        }

        public override object GetTransport()
        {
            TAgentRevenuePaymentFilter filter = new TAgentRevenuePaymentFilter();

            filter.loginMask = TLConverter.PrepareString(
                this.agentLogin);
            filter.reportDate = TLConverter.PrepareDateRange(this.datePeriod, false);
            filter.agentNetwork = TLConverter.PrepareNetworkNamesArray(networks);

            // This filter's own criteria are set first, and then the base InitFilter runs on the
            // same object. Its return value is discarded, so GetTransport returns the object built
            // here.
            this.InitFilter(filter);

            return filter;
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return this.datePeriod; }
            set { this.datePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Agent")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        public string AgentLogin
        {
            get { return this.agentLogin; }
            set { this.agentLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public FaceFilter Networks
        {
            get { return this.networks; }
            set { this.networks = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Wallets, which comes from the base, sits between the date period and the agent mask.
            return new[]
                   {
                       nameof(DatePeriod),
                       nameof(Wallets),
                       nameof(AgentLogin),
                       nameof(Networks)
                   };
        }
    }
}
