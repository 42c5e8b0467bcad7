/*
 * Serializable filter for the windfall tournament actions history report. It replaces the base
 * OperationTypes with a list selector bound to the DYID_WINDFALL_ACTIONS_HISTORY dictionary. That
 * is the same key BLPokerWindfallAction uses to resolve each row's operation type.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory
{
    [ClassVersion("1.1")]
    [Serializable]
    internal class BLPokerWindfallActionsHistoryFilter : BLBaseTournamentActionsHistoryFilter
    {
        protected BLPokerWindfallActionsHistoryFilter()
        {
        }

        protected BLPokerWindfallActionsHistoryFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor that forwards the SerializationInfo and context to the base.
        /// </summary>
        protected BLPokerWindfallActionsHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// The dictionary attribute sits on the backing field, not on the overriding property.
        /// </summary>
        [DictionarySelector("DYID_WINDFALL_ACTIONS_HISTORY", false)]
        private ListSelector operationTypes;
        public override ListSelector OperationTypes
        {
            get { return operationTypes; }
            set { operationTypes = value; }
        }
    }
}
