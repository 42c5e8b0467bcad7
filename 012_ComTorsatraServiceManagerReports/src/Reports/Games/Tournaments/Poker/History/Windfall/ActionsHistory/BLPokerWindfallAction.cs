/*
 * Action history row for windfall tournaments, built from a tournament action transport. The
 * transport constructor resolves the raw operation type through the DYID_WINDFALL_ACTIONS_HISTORY
 * dictionary on the given server. The windfall actions history filter binds its operation type
 * selector to that same key.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory
{
    [ClassVersion("1.1")]
    internal class BLPokerWindfallAction : BLBaseTournamentAction
    {
        protected BLPokerWindfallAction()
        {
        }

        private BLPokerWindfallAction(TTournamentAction transport, IServer server) : base(transport, server)
        {
            // The lookup runs against the row's own server, so the same raw value can resolve
            // differently per server.
            this.OperationType = TLConverter.GetTypesSelector("DYID_WINDFALL_ACTIONS_HISTORY", server, transport.operationType);
        }

        public override string GetCaption()
        {
            return "Action History";
        }
    }
}
