/*
 * Describes the SMS provider list, which PlayerNotificationDescriptor nests as its child report.
 * GET_SMS_PROVIDERS loads SmsProviderReport objects and BLEmptyFilter is given as the filter type.
 * Editing a provider is both the only listed action and the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    namespace Tools
    {
        public class SmsProviderDescriptor : ReportDescriptor, ITreeConfigReportItem
        {
            public override string Title { get => "SMS providers"; }

            public override MethodId LoadingMethodId
            {
                get => MethodIdCM.GET_SMS_PROVIDERS;
            }

            public override System.Type TargetObjectType
            {
                get => typeof(SmsProviderReport);
            }

            public override System.Type FilterReportType
            {
                get => typeof(BLEmptyFilter);
            }

            public override IList<ITreeConfigActionItem> ActionTree
            {
                // The trailing comma after the single entry is allowed by C# array initializers
                // and adds no element.
                get => new ITreeConfigActionItem[]
                {
                    new EditSmsProviderAction(),
                };
            }

            public override Permissions.PermissionsInfo PermissionsInfo
            {
                get => new Permissions.PermissionsInfo("SMS providers (Server Explorer)");
            }

            /// <summary>
            /// Same type as the one ActionTree entry, so the default and the action list name the
            /// same action.
            /// </summary>
            public override System.Type DefaultActionType
            {
                get => typeof(EditSmsProviderAction);
            }
        }
    }
}
