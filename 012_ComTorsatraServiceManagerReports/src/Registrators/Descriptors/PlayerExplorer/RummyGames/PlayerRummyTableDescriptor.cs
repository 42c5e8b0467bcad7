/*
 * Describes the per-player rummy tables report, the only child of RummyGamesFolder. Besides the
 * usual members, it sets a list type and nests PlayerRummyHandDescriptor in its ReportTree. It
 * also supplies a default action and four actions, with a separator after the first.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RummyGames
{
    public class PlayerRummyTableDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Rummy tables history"; } }
        public override Type DefaultActionType { get { return typeof(ViewDetailedHandHistoryForRummySessionAction); } }
        /// <summary>
        /// This is the only descriptor in this document that overrides ListType. It names
        /// BLPlayerRummyTableList alongside the row type BLPlayerRummyTable.
        /// </summary>
        public override Type ListType { get { return typeof(BLPlayerRummyTableList); } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_RUMMY_TABLE_HISTORY; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerRummyTable); } }
        public override Type FilterReportType { get { return typeof(BLPlayerRummyTableFilter); } }

        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Rummy tables history (Player Explorer)"); } }

        /// <summary>
        /// Each read returns a new one-item array holding a new PlayerRummyHandDescriptor, so child
        /// descriptors are not shared between reads.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new PlayerRummyHandDescriptor()
                };
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {

                // The order is the detailed session view (also the default action type), a
                // separator, then the ask-captcha and captcha-history actions for the table.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistoryForRummySessionAction(),
                    new ActionSeparator(),
                    new AskCaptchaRummyTableAction(),
                    new ViewCaptchaHistoryRummyTableAction()
                };

            }
        }
    }
}
