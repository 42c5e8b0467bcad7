/*
 * Holds the referred-agent login typed by the user and turns it into a transport filter for the
 * agent revenue-from-agents report. GetTransport creates the concrete transport filter and passes
 * it to InitFilter. InitFilter writes the login after TLConverter.PrepareString and then lets the
 * base fill its own fields. InitFilter casts its argument, so it throws if given any other
 * transport filter type.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
    [Serializable, Paging]
    [ClassVersion("1.1")]
    class BLAgentRevenueFromAgentsFilter : BLGUIDListFilter
    {
        string referredAgentLogin;

        protected BLAgentRevenueFromAgentsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Hands deserialization entirely to the base constructor.
        /// </summary>
        protected BLAgentRevenueFromAgentsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLAgentRevenueFromAgentsFilter()
        {
        }

        public override object GetTransport()
        {
            TBaseFilter tFilter = new TAgentRevenueFromAgentsFilter();
            InitFilter(tFilter);
            return tFilter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TAgentRevenueFromAgentsFilter)baseFilter).referredAgentLogin = TLConverter.PrepareString(referredAgentLogin);
            return base.InitFilter(baseFilter);
        }

        [FilterCategory]
        [DescriptionText("Search by referrer login or promo code name")]
        [DisplayText("Referred agent")]
        [EditMaskString(EditMaskKeys.English)]
        public string ReferredAgentLogin
        {
            get { return referredAgentLogin; }
            set { referredAgentLogin = value; }
        }

        /// <summary>
        /// ReferredAgentLogin is the only property this filter lists in its order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "ReferredAgentLogin"
                   };
        }
    }
}
