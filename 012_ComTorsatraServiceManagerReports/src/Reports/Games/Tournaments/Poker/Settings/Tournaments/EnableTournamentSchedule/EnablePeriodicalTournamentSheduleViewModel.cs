/*
 * Turns the periodical dialog's state into enable arguments: the start date alone, the schedule's
 * time zone, and an optional finish time and start limit taken from the disable block.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using NodaTime;
using NodaTime.Extensions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTournamentSchedule
{
	internal class EnablePeriodicalTournamentSheduleViewModel : BaseEnableTournamentSheduleViewModel
	{
		public EnablePeriodicalTournamentSheduleViewModel(PeriodicalStartDateTimeViewModel viewModel, EnableTounamentService service, Action openSetting, string settingCaption, BLBaseGUID tournamentId, bool isTournamentClosed)
			: base(viewModel, service, openSetting, settingCaption, tournamentId, isTournamentClosed)
		{
		}

		#region BaseEnableTournamentSheduleViewModel
		protected override BLEnableTournamentArgs GetTournamentPasswordArgs()
		{
			var periodicalViewModel = (PeriodicalStartDateTimeViewModel)ViewModel;

			// Only the date part is kept, and any time of day in StartDate is dropped.
			var startDate = periodicalViewModel.StartDate.ToLocalDateTime().Date;

			var disableViewModel = periodicalViewModel.DisableViewModel;
			ZonedDateTime? finishDate = null;
			var timeZone = periodicalViewModel.TimeZone;

			if (disableViewModel.IsFinishDate)
			{
				var localDateTime = disableViewModel.FinishDateTime.ToLocalDateTime();
				// The finish time is truncated to whole minutes, so 18:45:30 becomes 18:45.
				localDateTime = localDateTime.With(TimeAdjusters.TruncateToMinute);
				// InZoneStrictly throws if that minute is skipped or ambiguous in the zone.
				finishDate = localDateTime.InZoneStrictly(timeZone);
			}

			// The limit stays null unless the disable block enables it, so a leftover value is
			// ignored.
			int? maxStarts = null;
			if (disableViewModel.IsMaxStarts)
			{
				maxStarts = disableViewModel.MaxStarts;
			}

			return new BLEnableTournamentArgs(tournamentId, startDate, timeZone, finishDate, maxStarts);
		}
		#endregion
	}
}
