/*
 * Describes the game round list that BotSlotMachineSessionForStrategyDescriptor nests as its
 * child: GET_GAME_ROUND_LIST loads BLGameRound rows, narrowed by BLGameRoundFilter. Its one
 * action, viewing a round's detailed history, is also the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames
{
    public class GameRoundDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get => "Game rounds list"; }

        public override MethodId LoadingMethodId
        {
            get => MethodIdCM.GET_GAME_ROUND_LIST;
        }

        public override System.Type TargetObjectType
        {
            get => typeof(BLGameRound);
        }

        public override System.Type FilterReportType
        {
            get => typeof(BLGameRoundFilter);
        }

        public override Permissions.PermissionsInfo PermissionsInfo
        {
            // The permission label names the Strategy Explorer, like the other descriptors under
            // SimulatorStrategyExplorer.
            get => new Permissions.PermissionsInfo("Simulator strategy game rounds list (Strategy Explorer)");
        }

        public override Type DefaultActionType
        {
            // Same type as the single ActionTree entry, so the default and the action list name
            // the same action.
            get => typeof(ViewDetailedStrategyCasinoGameRoundHistoryAction);
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get => new ITreeConfigActionItem[]
            {
                new ViewDetailedStrategyCasinoGameRoundHistoryAction()
            };
        }
    }
}
