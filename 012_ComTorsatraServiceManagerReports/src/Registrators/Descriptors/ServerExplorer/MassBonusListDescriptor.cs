/*
 * Describes the mass bonus list report, whose BLBonusListRecord entries are held in a BLBonusList.
 * The entries are loaded through GET_BONUS_MAILING_LIST, filtered by BLBonusListFilter and run
 * with MailingListReportContext. Its action tree mixes bonus actions with the selection action
 * classes of the player mailing list, so both lists use the same check, uncheck and invert
 * classes. All members are stateless getters, and the array getter allocates new action objects on
 * every read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Users = Com.Torsatra.ServiceManager.Reports.Reports.Users;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
    namespace Tools
    {
        public class MassBonusListDescriptor : ReportDescriptor, ITreeConfigReportItem
        {
            public override string Title
            {
                get => "Mass bonus list";
            }

            /// <summary>
            /// ListType gives the container type BLBonusList, alongside the per-record type
            /// BLBonusListRecord given by TargetObjectType.
            /// </summary>
            public override System.Type ListType
            {
                get => typeof(BLBonusList);
            }

            public override MethodId LoadingMethodId
            {
                get => MethodIdCM.GET_BONUS_MAILING_LIST;
            }

            public override System.Type TargetObjectType
            {
                get => typeof(BLBonusListRecord);
            }

            public override Permissions.PermissionsInfo PermissionsInfo
            {
                get => new Permissions.PermissionsInfo("Mass bonus list");
            }

            public override Type FilterReportType
            {
                get => typeof(BLBonusListFilter);
            }

            /// <summary>
            /// PlayerMailingListDescriptor returns this same context type.
            /// </summary>
            public override Type ReportContexType
            {
                get => typeof(MailingListReportContext);
            }

            public override IList<ITreeConfigActionItem> ActionTree
            {
                // The selection actions are spelled out through the Users alias because this file
                // imports the MassBonusList namespace rather than PlayerMailingList. Separators
                // split the entries into bonus, award, list, per-row selection and page/all
                // selection groups.
                get => new ITreeConfigActionItem[]
                {
                    new GiveBonusForMassBonusListAction(),
                    new ActionSeparator(),
                    new AwardPlayerMultiAction(),
                    new ActionSeparator(),
                    new MassBonusListAction(),
                    new ActionSeparator(),
                    new Users.Player.Tools.PlayerMailingList.CheckSelectionAction(),
                    new Users.Player.Tools.PlayerMailingList.UncheckSelectionAction(),
                    new Users.Player.Tools.PlayerMailingList.InvertSelectionAction(),
                    new ActionSeparator(),
                    new Users.Player.Tools.PlayerMailingList.CheckPageSelectionAction(),
                    new Users.Player.Tools.PlayerMailingList.UncheckPageSelectionAction(),
                    new Users.Player.Tools.PlayerMailingList.CheckAllSelectionAction(),
                    new Users.Player.Tools.PlayerMailingList.UncheckAllSelectionAction()
                };
            }

            /// <summary>
            /// OpenExplorerAction is not among the ActionTree entries; PlayerMailingListDescriptor
            /// uses the same default.
            /// </summary>
            public override Type DefaultActionType
            {
                get => typeof(OpenExplorerAction);
            }
        }
    }
}
