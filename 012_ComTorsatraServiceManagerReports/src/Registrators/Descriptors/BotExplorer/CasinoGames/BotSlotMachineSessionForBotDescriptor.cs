/*
 * Describes a bot's casino game sessions report. It nests a game rounds report beneath itself and
 * offers a detailed-history action, which is also the default, and a statistics action. Every
 * getter builds new objects on each read.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.CasinoGames
{
    public class BotSlotMachineSessionForBotDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Casino game sessions"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_SLOT_MACHINE_SESSIONS;

        public override Type TargetObjectType => typeof(BLBotSlotMachineSessionForBot);

        public override Type FilterReportType => typeof(BLBotSlotMachineSessionForBotFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bot casino game sessions (Bot Explorer)");
        
        /// <summary>
        /// Nests GameRoundDescriptor, and a new instance is created per read. That descriptor
        /// carries its own load method and actions.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new GameRoundDescriptor()
        };

        /// <summary>
        /// This is the same type as the first ActionTree entry.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedBotCasinoGameSessionHistoryAction);

        /// <summary>
        /// Fixed order: detailed history, a separator, statistics. The trailing comma after the
        /// last entry is valid C# and adds no element.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewDetailedBotCasinoGameSessionHistoryAction(), 
            new ActionSeparator(),
            new ViewBotGameSessionStatisticsAction(),
        };
    }
}
