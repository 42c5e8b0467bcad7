/*
 * Describes the casino game rounds report nested under bot sessions. It sets a title, the load
 * method, row and filter types, and a permission entry, plus a single action that is also the
 * default.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer.CasinoGames
{
    public class GameRoundDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Game rounds list"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROUND_LIST;

        public override Type TargetObjectType => typeof(BLGameRound);

        public override Type FilterReportType => typeof(BLGameRoundFilter);

        /// <summary>
        /// The permission text names the Bot Explorer, even though the row and filter types come
        /// from the general casino RoundsList namespace.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Casino game rounds list (Bot Explorer)");

        /// <summary>
        /// The same type as the only ActionTree entry below.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedBotCasinoGameRoundHistoryAction);

        /// <summary>
        /// A one-element array, allocated again on each read. The trailing comma adds no element.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewDetailedBotCasinoGameRoundHistoryAction(),
        };
    }
}
