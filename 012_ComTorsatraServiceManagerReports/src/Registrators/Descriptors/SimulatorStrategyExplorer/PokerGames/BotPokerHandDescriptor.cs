/*
 * Describes the poker hand history for simulator strategies: GET_BOT_POKER_HAND_HISTORY loads
 * BLBotPokerHand rows filtered by BLBotPokerHandFilter. Viewing a hand's detailed history is both
 * the only action and the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Permissions = Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames
{
    public class BotPokerHandDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get => "Hands history"; }

        public override MethodId LoadingMethodId
        {
            get => MethodIdCM.GET_BOT_POKER_HAND_HISTORY;
        }

        public override System.Type TargetObjectType
        {
            get => typeof(BLBotPokerHand);
        }

        public override System.Type FilterReportType
        {
            get => typeof(BLBotPokerHandFilter);
        }

        /// <summary>
        /// Each read creates a new PermissionsInfo carrying the Strategy Explorer label.
        /// </summary>
        public override Permissions.PermissionsInfo PermissionsInfo
        {
            get => new Permissions.PermissionsInfo("Simulator strategy poker hands history (Strategy Explorer)");
        }

        public override Type DefaultActionType
        {
            get => typeof(ViewDetailedHandHistoryForPokerSessionAction);
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            // The single entry matches DefaultActionType, and the trailing comma adds no element.
            get => new ITreeConfigActionItem[]
            {
                new ViewDetailedHandHistoryForPokerSessionAction(),
            };
        }
    }
}
