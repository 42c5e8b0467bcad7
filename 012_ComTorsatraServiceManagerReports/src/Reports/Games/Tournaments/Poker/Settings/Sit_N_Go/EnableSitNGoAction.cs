/*
 * Enables one selected tournament setting by sending an asynchronous ENABLE_TOURNAMENT request
 * with its GUID. Completion goes to EnableTournamentHandler in Opened mode, labelled with the
 * setting's type name from the DYID_TOURNEY_TYPE dictionary.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class EnableSitNGoAction : BaseTournamentSettingAction
    {
        protected override string Permission => "Enable poker sit'n'go setting";

        public override string GetCaption()
        {
            return "Enable sit'n'go";
        }

        protected override void Execute(BLBase selectedObject)
        {
	        // The dictionary is fetched for the selected object's server. Its indexer at the call
	        // below throws KeyNotFoundException if the setting's tourney type has no entry.
	        IReadOnlyDictionary<BLBaseGUID, string> tournamentTypes = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", selectedObject.Server);
	        var tournamentSetting = (BLBaseTournamentSettingReport) selectedObject;

	        var enableTournamentArgs = new BLEnableTournamentArgs(tournamentSetting.Guid);
	        // The request and the completion routing use the setting's run-time type and its
	        // server.
	        SimplifiedServiceCall.AsyncCall(MethodIdCM.ENABLE_TOURNAMENT, selectedObject.Server, enableTournamentArgs.CreateTransport(),
		        tournamentSetting.GetType(), new EnableTournamentHandler(tournamentTypes[tournamentSetting.TourneyType], EnableTournamentHandler.HandlerOperationType.Opened).OnComplete);
        }
    }
}
