/*
 * Describes the bot poker tables history report. It is the only descriptor shown that overrides
 * ListType, and it nests the bot poker hands report beneath itself. It declares no actions.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Lists;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.PokerGames
{
    public class BotPokerTableDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Poker tables history"; } }

        /// <summary>
        /// Overrides ListType with BLContextFilteredViewList; none of the other descriptors shown
        /// set ListType.
        /// </summary>
        public override Type ListType => typeof(BLContextFilteredViewList);

        public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_POKER_SESSION_HISTORY;

        public override Type TargetObjectType => typeof(BLBotPokerTable);

        public override Type FilterReportType => typeof(BLBotPokerTableFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tables history (Bot Explorer)");

        /// <summary>
        /// Nests a new BotPokerHandDescriptor on each read, so the hands report appears under the
        /// tables report.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new BotPokerHandDescriptor()
        };
    }
}
