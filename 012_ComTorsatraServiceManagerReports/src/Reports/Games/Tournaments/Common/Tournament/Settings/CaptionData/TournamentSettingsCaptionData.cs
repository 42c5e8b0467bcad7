/*
 * Caption data for a tournament setting. It is built either from a business-logic setting object
 * or from a transport record together with the server that record came from. The class declares no
 * state of its own, so every value lives in the base caption type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData
{
	internal class TournamentSettingsCaptionData : BaseTournamentCaptionData
	{
		public TournamentSettingsCaptionData(BLBaseTournamentSetting pokerTournamentSetting)
			: base(pokerTournamentSetting)
		{
		}

		/// <summary>
		/// Unpacks the id, cost, name and tourney type from the transport record and passes them,
		/// with the server, to the base constructor.
		/// </summary>
		public TournamentSettingsCaptionData(TTournamentSettingsCaptionData tournamentSettingsCaptionData,
			IServer server) : base(tournamentSettingsCaptionData.id, tournamentSettingsCaptionData.cost,
			tournamentSettingsCaptionData.name, tournamentSettingsCaptionData.tourneyType, server)
		{
		}
	}
}
