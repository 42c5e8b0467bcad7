/*
 * The concrete actions history filter. It backs the abstract OperationTypes with a field whose
 * selector is bound to the DYID_TOURNAMENT_ACTIONS_HISTORY dictionary.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory
{
	[Serializable]
	[ClassVersion("1.1")]
	internal class BLTournamentActionsHistoryFilter : BLBaseTournamentActionsHistoryFilter
	{
		/// <summary>
		/// Unlike Ids in the base class, this field is not marked NonSerialized, so the chosen
		/// operation types are kept when the filter is serialized.
		/// </summary>
		[DictionarySelector("DYID_TOURNAMENT_ACTIONS_HISTORY", false)]
		private ListSelector operationTypes;

		public override ListSelector OperationTypes
		{
			get
			{
				return operationTypes;
			}
			set
			{
				operationTypes = value;
			}
		}

		protected BLTournamentActionsHistoryFilter()
		{
		}

		protected BLTournamentActionsHistoryFilter(IServer server)
			: base(server)
		{
		}

		protected BLTournamentActionsHistoryFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}
	}
}
