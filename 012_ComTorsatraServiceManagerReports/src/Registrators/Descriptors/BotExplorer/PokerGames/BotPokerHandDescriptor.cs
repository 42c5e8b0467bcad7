/*
 * Describes the bot poker hands report. It sets a title, load method, row and filter types, and a
 * permission entry, plus one action that also serves as the default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.PokerGames
{
    public class BotPokerHandDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Hands history"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_POKER_HAND_HISTORY;

        public override Type TargetObjectType => typeof(BLBotPokerHand);

        public override Type FilterReportType => typeof(BLBotPokerHandFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker hands history (Bot Explorer)");

        /// <summary>
        /// The same type as the single ActionTree entry.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForBotAction);

        /// <summary>
        /// A new one-element array is created on each read, and its size cannot change.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewDetailedHandHistoryForBotAction()
        };
    }
}
