/*
 * Read-only report row for one access rule, built from a TUserAccessRule transport. The area and
 * status are wrapped in type selectors bound to their dictionaries. The last change date and the
 * changer's login are combined into one value. The parameterless constructor leaves every property
 * at its default.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    [ClassVersion("1.4")]
    internal class BLAccessRules : BLReportBase
    {
        protected BLAccessRules(TUserAccessRule transport, IServer server)
            : base(transport, server)
        {
            RuleName = transport.name;
            // The status dictionary id is the same one the filter's status selector uses.
            AccessArea = TLConverter.GetTypesSelector("DYID_USER_ACCESS_AREA", server, transport.accessArea);
            Status = TLConverter.GetTypesSelector("DYID_USER_ACCESS_RULE_STATUS", server, transport.status);
            UserSessionDependent = transport.userSessionDependent;
            LastChange = new LastChangeDateReportValue(TLConverterBase.GetDateTime(transport.lastChangedDate), transport.lastChangerLogin);
        }

        protected BLAccessRules()
        {
        }

        [CommonCategory]
        [DisplayText("Rule name")]
        public string RuleName { get; }

        [CommonCategory]
        [DisplayText("Access area")]
        public TypesSelector AccessArea { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Last change")]
        public LastChangeDateReportValue LastChange { get; }

        /// <summary>
        /// Unlike the properties above, this one has no category or display text attributes.
        /// </summary>
        public bool UserSessionDependent { get; }

        public override string GetCaption()
        {
            return "Access Rule";
        }

        public override String[] GetOrderProperties()
        {
            // These are plain strings that must match the property names above, so renaming a
            // property requires the same change here.
            return new[] { "RuleName", "AccessArea", "Status", "LastChange" };
        }
    }
}
