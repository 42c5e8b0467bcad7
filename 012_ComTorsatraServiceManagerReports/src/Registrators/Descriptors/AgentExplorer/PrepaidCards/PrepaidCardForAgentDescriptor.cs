/*
 * Describes the agent's prepaid card list report, together with the actions offered on its rows.
 * Besides the title, load method, row, filter and permission members shared by the other
 * descriptors, it sets a default action type and an action tree. It keeps no state, and every
 * getter builds its result again on each read.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsEmission;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PrepaidCards
{
    public class PrepaidCardForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Prepaid cards list"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_PREPAID_CARD_LIST;

        public override Type TargetObjectType => typeof(BLPrepaidCardForAgent);

        public override Type FilterReportType => typeof(BLPrepaidCardForAgentFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent prepaid cards list (Agent Explorer)");

        /// <summary>
        /// The default action is named by its Type, not by an instance. It is set here alongside
        /// the ActionTree entries below.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenObjectAction);

        /// <summary>
        /// Each read allocates a new fixed-size array, in this order: cancel, a separator, then
        /// export. Because it is an array behind IList, Add or Remove on it throws
        /// NotSupportedException, so changing the entries means editing this initializer.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new CancelAgentPrepaidCardsAction(),
            new ActionSeparator(),
            new ExportAgentPrepaidCardsToFileAction()
        };
    }
}
