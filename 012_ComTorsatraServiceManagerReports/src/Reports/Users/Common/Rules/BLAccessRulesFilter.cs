/*
 * Serializable, paged filter for the access rule report, turned into a TUserAccessRuleFilter by
 * GetTransport. Subclasses supply the access area selector, and the status selector is filled from
 * the rule status dictionary.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    [Serializable]
    [Paging]
    internal abstract class BLAccessRulesFilter : BLReportBaseFilter
    {
        [DictionarySelector("DYID_USER_ACCESS_RULE_STATUS", true)]
        private ListSelector status;

        protected BLAccessRulesFilter(IServer server)
            : base(server)
        {
        }

        protected BLAccessRulesFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLAccessRulesFilter()
        {
        }

        /// <summary>
        /// When no area is selected, every key of the selector's dictionary is sent, so an empty
        /// selection filters by all offered areas rather than by none. For example, with areas A, B
        /// and C and only B ticked, the transport carries B; with nothing ticked, it carries A, B
        /// and C.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TUserAccessRuleFilter();
            if (AccessAreas.GetSelectedIds().Count > 0)
            {
                transport.accessAreas = TLConverter.PrepareGUIDArray(AccessAreas, false);
            }
            else
            {
                transport.accessAreas = TLConverter.PrepareGUIDArray(AccessAreas.Dictionary.Keys.ToGenericList<BLBaseGUID>());
            }
            transport.statuses = TLConverter.PrepareGUIDArray(status);
            InitFilter(transport);
            return transport;
        }

        [FilterCategory]
        [DisplayText("Access area")]
        public abstract ListSelector AccessAreas { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public override String[] GetOrderProperties()
        {
            // These must match the property names AccessAreas and Status.
            return new[] { "AccessAreas", "Status" };
        }
    }
}
