/*
 * The concrete tournament action row: it fills OperationType from the
 * DYID_TOURNAMENT_ACTIONS_HISTORY dictionary and gives the report its caption.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory
{
	[ClassVersion("1.1")]
	internal class BLTournamentAction : BLBaseTournamentAction
	{
		protected BLTournamentAction()
		{
		}

		private BLTournamentAction(TTournamentAction transport, IServer server)
			: base(transport, server)
		{
			// This uses the same dictionary key as the filter's operationTypes selector, so the
			// types shown in rows and the choices offered in the filter come from one list.
			OperationType = TLConverter.GetTypesSelector("DYID_TOURNAMENT_ACTIONS_HISTORY", server, transport.operationType);
		}

		public override string GetCaption()
		{
			return "Action History";
		}
	}
}
