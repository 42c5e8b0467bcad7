/*
 * Declares the action that saves edits to an opened agent's personal information. It supplies the
 * caption, the permission name, the server save method and BLAgentSummaryInfo as an additional
 * type for the base action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    class EditAgentPersonalInfoAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit personal information";
        }

        protected override string Permission => "Edit agent personal info (Agent Explorer)";

        protected override MethodId SaveMethodId => MethodIdCM.SET_AGENT_PERSONAL;

        protected override IReadOnlyList<Type> AdditionalTypes => new List< Type > { typeof(BLAgentSummaryInfo) };
    }
}
