/*
 * Describes the poker payout tables list, with BLPayoutTablesListItem rows from
 * GET_POKER_PAYOUT_STRUCTURE_LIST and no visible filter. It offers view and edit actions, with
 * view as the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PayoutTablesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Poker payout tables";
        /// <summary>
        /// Set alongside the BLEmptyFilter type below, so no filter is shown for this list.
        /// </summary>
        public override bool VisibleFilter => false;
        public override Type TargetObjectType => typeof(BLPayoutTablesListItem);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_PAYOUT_STRUCTURE_LIST;
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker payout tables");

        /// <summary>
        /// View comes first and is the default, edit comes second, and a new array is made on every
        /// access.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewPayoutTableAction(),
                new EditPayoutTableAction()
            };

        public override Type DefaultActionType => typeof(ViewPayoutTableAction);
    }
}
