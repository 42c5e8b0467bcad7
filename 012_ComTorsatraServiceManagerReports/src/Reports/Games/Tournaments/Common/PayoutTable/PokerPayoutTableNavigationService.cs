/*
 * Lets a payout table selector open the create, edit and view flows of poker payout tables for one
 * server, and passes back the tables saved there. The three permission flags are read once when
 * the service is built. Create and Edit each build a new PokerPayoutTableActionLogic, subscribe to
 * its AfterSave so the result is raised again through this service's events, and then start it.
 * View uses a separate view action logic that has no save callback. For creation, the selector's
 * creatable type is first mapped to a payout structure type id taken from the server's cached
 * session constants.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// Connects a payout table selector to the create, edit and view windows of poker payout
    /// tables, and tells it about the tables saved from there.
    /// </summary>
    internal class PokerPayoutTableNavigationService
    {
        /// <summary>
        /// The same server is passed to every action logic and is the key for the session constants
        /// lookup in GetStructureType.
        /// </summary>
        private readonly IServer server;

        public PokerPayoutTableNavigationService(IServer server)
        {
            this.server = server;

            // Each flag is computed once here and has no setter, so a permission change on the
            // server is not seen until a new service is created.
            CreateEnabled = PermissionsUtils.Check("Create poker payout table", server);
            EditEnabled = PermissionsUtils.Check("Edit poker payout table", server);
            ViewEnabled = PermissionsUtils.Check("View poker payout table", server);
        }

        /// <summary>
        /// Raised with the object that asked for the creation, so that only it selects the new table.
        /// </summary>
        public event Action<object, bool, BLPayoutTablesListItem> PayoutTableCreated;

        /// <summary>
        /// Raised after a table opened through Edit is saved. Unlike PayoutTableCreated it carries
        /// no sender, so every subscriber receives every edit.
        /// </summary>
        public event Action<bool, BLPayoutTablesListItem> PayoutTableEdited;

        public bool CreateEnabled { get; }
        public bool EditEnabled { get; }
        public bool ViewEnabled { get; }

        public void Add(object sender, CreatablePayoutTableType creatablePayoutTableType)
        {
            var actionLogic = new PokerPayoutTableActionLogic(server);
            // The lambda captures the caller's sender, so the event reports the object that called
            // Add rather than the action logic. The isLoaded flag and the table are passed on
            // unchanged.
            actionLogic.AfterSave += (isLoaded, payoutTable) => PayoutTableCreated?.Invoke(sender, isLoaded, payoutTable);
            actionLogic.Create(new[] { GetStructureType(creatablePayoutTableType) });
        }

        public void Edit(BLBaseGUID structureType, BLBaseGUID payoutTableId)
        {
            var actionLogic = new PokerPayoutTableActionLogic(server);
            // A new action logic and handler are made for each call, so saves from two open edit
            // windows each raise the event once.
            actionLogic.AfterSave += (isLoaded, payoutTable) => PayoutTableEdited?.Invoke(isLoaded, payoutTable);
            actionLogic.Edit(structureType, payoutTableId);
        }

        public void View(BLBaseGUID structureType, BLBaseGUID payoutTableId)
        {
            new ViewPokerPayoutTableActionLogic(server).Call(structureType, payoutTableId);
        }

        /// <summary>
        /// Satellite maps to the TicketsByPrizePool structure type, while the other two cases map
        /// to the type with the same name. A CreatablePayoutTableType value with no case here
        /// throws ArgumentOutOfRangeException, so Add cannot use a new member until a case is
        /// added.
        /// </summary>
        private BLBaseGUID GetStructureType(CreatablePayoutTableType creatablePayoutTableType)
        {
            var payoutStructureTypes = SessionDataCache.Instance[server].Constants.PayoutStructureTypes;
            switch (creatablePayoutTableType)
            {
                case CreatablePayoutTableType.CashByPlace:
                    return payoutStructureTypes.CashByPlace;
                case CreatablePayoutTableType.Satellite:
                    return payoutStructureTypes.TicketsByPrizePool;
                case CreatablePayoutTableType.Windfall:
                    return payoutStructureTypes.Windfall;
                default:
                    throw new ArgumentOutOfRangeException(nameof(creatablePayoutTableType), creatablePayoutTableType, null);
            }
        }
    }
}
