/*
 * Describes the player notification report: GET_PLAYER_NOTIFICATIONS_LIST supplies
 * BLPlayerNotificationListItem rows and BLPlayerNotificationListFilter filters them. The SMS
 * provider report hangs beneath it as a child. Its four actions carry no separators, and opening a
 * notification is the default. Every member is a getter without stored state.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    namespace Tools
    {
        public class PlayerNotificationDescriptor : ReportDescriptor, ITreeConfigReportItem
        {
            public override string Title { get => "Player notifications"; }

            public override MethodId LoadingMethodId
            {
                get => MethodIdCM.GET_PLAYER_NOTIFICATIONS_LIST;
            }

            public override System.Type TargetObjectType
            {
                get => typeof(BLPlayerNotificationListItem);
            }

            public override System.Type FilterReportType
            {
                get => typeof(BLPlayerNotificationListFilter);
            }

            /// <summary>
            /// SmsProviderDescriptor is the single child; each read returns a fresh one-element
            /// array.
            /// </summary>
            public override ICollection<ITreeConfigReportItem> ReportTree
            {
                get => new ITreeConfigReportItem[]
                {
                    new SmsProviderDescriptor()
                };
            }

            public override IList<ITreeConfigActionItem> ActionTree
            {
                // No ActionSeparator is used, so the four actions form one group: open, resend,
                // cancel and view sending history.
                get => new ITreeConfigActionItem[]
                {
                    new OpenNotificationAction(),
                    new ResendNotificationAction(),
                    new CancelNotificationAction(),
                    new ViewSendingHistoryAction()
                };
            }

            public override Permissions.PermissionsInfo PermissionsInfo
            {
                get => new Permissions.PermissionsInfo("Player Notifications (Server Explorer)");
            }

            /// <summary>
            /// The default is the first ActionTree entry.
            /// </summary>
            public override Type DefaultActionType
            {
                get => typeof(OpenNotificationAction);
            }
        }
    }
}
