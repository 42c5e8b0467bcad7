/*
 * View model for a tournament setting caption. It passes the caption data and the server's format
 * provider to the shared base caption view model and adds no behavior of its own.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData.View
{
	internal class TournamentSettingsCaptionDataViewModel : BaseTournamentCaptionDataViewModel
	{
		public TournamentSettingsCaptionDataViewModel(
			TournamentSettingsCaptionData tournamentSettingsCaptionData, IFormatProvider serverFormatProvider) :
			base(tournamentSettingsCaptionData, serverFormatProvider)
		{
		}
	}
}
