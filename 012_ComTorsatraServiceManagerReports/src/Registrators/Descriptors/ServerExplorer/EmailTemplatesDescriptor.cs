/*
 * Registers the email-template list as a report node. It names the server method that loads the
 * rows, the row and filter types, the permission label and the actions offered on a template.
 * Every property is a getter with no stored state, and the list and permission getters build fresh
 * objects on each read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using State = Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    namespace Tools
    {
        public class EmailTemplatesDescriptor : ReportDescriptor, ITreeConfigReportItem
        {
            /// <summary>
            /// Rows are fetched through GET_MAIL_TEMPLATES and read as the BLTemplate type given by
            /// TargetObjectType below.
            /// </summary>
            public override MethodId LoadingMethodId
            {
                get => MethodIdCM.GET_MAIL_TEMPLATES;
            }

            public override System.Type TargetObjectType
            {
                get => typeof(BLTemplate);
            }

            public override System.Type FilterReportType
            {
                get => typeof(BLMailTemplatesFilter);
            }

            public override IList<ITreeConfigActionItem> ActionTree
            {
                // State.* resolves through the State alias to the MessageTemplates.State
                // namespace. The ActionSeparator entries split editing, deleting and
                // enable/disable into three groups.
                get => new ITreeConfigActionItem[]
                {
                    new EditTemplateAction(),
                    new ActionSeparator(),
                    new DeleteEmailTemplateAction(),
                    new ActionSeparator(),
                    new State.EnableEmailTemplateAction(),
                    new State.DisableEmailTemplateAction()
                };
            }

            public override bool VisibleFilter
            {
                get => true;
            }

            public override string Title { get => "Email templates"; }

            public override Permissions.PermissionsInfo PermissionsInfo
            {
                get => new Permissions.PermissionsInfo("Email templates (Server Explorer)");
            }

            /// <summary>
            /// EditTemplateAction is also the first entry of ActionTree.
            /// </summary>
            public override Type DefaultActionType
            {
                get => typeof(EditTemplateAction);
            }
        }
    }
}
