/*
 * Describes the casino game session report for a simulator strategy: GET_BOT_SLOT_MACHINE_SESSIONS
 * loads BLBotSlotMachineSessionForStrategy rows, filtered by
 * BLBotSlotMachineSessionForStrategyFilter. GameRoundDescriptor sits beneath it as a child report,
 * and CasinoGamesFolder places this descriptor in the strategy explorer. Its actions cover
 * detailed session history, which is the default, and session statistics.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames
{
    public class BotSlotMachineSessionForStrategyDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get => "Casino game sessions"; }

        public override MethodId LoadingMethodId
        {
            get => MethodIdCM.GET_BOT_SLOT_MACHINE_SESSIONS;
        }

        public override System.Type TargetObjectType
        {
            get => typeof(BLBotSlotMachineSessionForStrategy);
        }

        public override System.Type FilterReportType
        {
            get => typeof(BLBotSlotMachineSessionForStrategyFilter);
        }

        public override Permissions.PermissionsInfo PermissionsInfo
        {
            get => new Permissions.PermissionsInfo("Simulator strategy casino game sessions (Strategy Explorer)");
        }

        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            // GameRoundDescriptor is the only child; a new instance is created per read.
            get => new ITreeConfigReportItem[]
            {
                new GameRoundDescriptor()
            };
        }

        public override Type DefaultActionType
        {
            get => typeof(ViewDetailedStrategyCasinoGameSessionHistoryAction);
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            // A separator splits the detailed history action from the statistics action, and the
            // trailing comma adds no element.
            get => new ITreeConfigActionItem[]
            {
                new ViewDetailedStrategyCasinoGameSessionHistoryAction(),
                new ActionSeparator(),
                new ViewStategyGameSessionStatisticsAction(),
            };
        }
    }
}
