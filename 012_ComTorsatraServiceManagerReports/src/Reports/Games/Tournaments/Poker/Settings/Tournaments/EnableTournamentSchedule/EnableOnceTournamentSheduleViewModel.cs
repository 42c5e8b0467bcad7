/*
 * Turns the one-off dialog's rows into enable arguments. Each row's date and time are combined,
 * truncated to the minute and placed in the selected time zone, and passwords are sent only when
 * the tournament keeps a password list.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Linq;
using NodaTime;
using NodaTime.Extensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTournamentSchedule
{
	internal class EnableOnceTournamentSheduleViewModel : BaseEnableTournamentSheduleViewModel
	{
		public EnableOnceTournamentSheduleViewModel(BaseValidateViewModel viewModel, EnableTounamentService service, Action openSetting, string settingCaption, BLBaseGUID tournamentId, bool isTournamentClosed)
			: base(viewModel, service, openSetting, settingCaption, tournamentId, isTournamentClosed)
		{
		}

		#region BaseEnableTournamentSheduleViewModel
		protected override BLEnableTournamentArgs GetTournamentPasswordArgs()
		{
			// The cast holds because this view model is only built around a
			// StartDateTimeViewModel.
			var startDateTimeViewModel = (StartDateTimeViewModel)ViewModel;

			var startDates = new System.Collections.Generic.List<ZonedDateTime>();
			var times = startDateTimeViewModel.DateTimeWithPasswordList.Select(dateTime => dateTime.DateWithTime);

			var timeZone = startDateTimeViewModel.TimeZoneViewModel.SelectedTimeZoneItem.TimeZone;

			foreach (DateWithTimeViewModel time in times)
			{
				// The calendar date comes from Date and the time of day from Time, cut to whole
				// minutes: a time of 14:37:52 becomes 14:37 on the chosen day.
				var localDateTime = time.Date.ToLocalDateTime().Date + TimeAdjusters.TruncateToMinute(time.Time.ToLocalDateTime().TimeOfDay);
				// InZoneStrictly throws when the local time falls in a daylight-saving gap or
				// overlap, instead of shifting it.
				startDates.Add(localDateTime.InZoneStrictly(timeZone));
			}

			// A null array, rather than an empty one, marks a tournament without a password list.
			string[] passwords = startDateTimeViewModel.IsPasswordListAvailable ? startDateTimeViewModel.GetPasswordList() : null;

			return new BLEnableTournamentArgs(tournamentId, timeZone, startDates, passwords);
		}
		#endregion
	}
}
