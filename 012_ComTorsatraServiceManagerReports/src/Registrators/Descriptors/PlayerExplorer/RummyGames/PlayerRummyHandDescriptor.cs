/*
 * Describes the per-player rummy hands report: loading method, row and filter types, permission
 * name, default action and a three-entry action list. RummyGamesFolder does not list it directly;
 * PlayerRummyTableDescriptor nests it in its ReportTree.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RummyGames
{
    public class PlayerRummyHandDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Rummy hands history"; } }
        /// <summary>
        /// The default action is the same type as the first entry built in ActionTree.
        /// </summary>
        public override Type DefaultActionType
        { get { return typeof(ViewDetailedHandHistoryRummyPlayerAction); } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_RUMMY_HANDS_HISTORY; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerRummyHand); } }
        public override Type FilterReportType { get { return typeof(BLRummyHandFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Rummy hands history (Player Explorer)"); } }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A fresh array on each read holds the detailed hand view, then an ActionSeparator
                // entry, then the captcha history action. The separator sits between the two
                // groups, so inserting actions means choosing a side of it.
                IList<ITreeConfigActionItem> treeNodes = new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryRummyPlayerAction(),
                    new ActionSeparator(),
                    new ViewCaptchaHistoryRummyHandAction()
                };

                return treeNodes;
            }
        }
    }
}
