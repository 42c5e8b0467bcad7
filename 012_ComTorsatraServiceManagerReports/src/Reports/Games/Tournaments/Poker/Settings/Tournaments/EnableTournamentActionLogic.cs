/*
 * Builds and shows the non-modal window that enables one tournament's schedule. Call picks the
 * button caption, reads the server's cached session constants and creates the save service. It
 * then builds either the one-off or the periodical dialog view model, depending on the schedule
 * type. Each window gets its own messenger, and the setup methods send announcement, time-zone and
 * schedule-type messages through it while building the view models. The OpenSetting callback is
 * passed to the dialog so that its settings button reopens the full settings through the shared
 * opener logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Announcement;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTournamentSchedule;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
	internal class EnableTournamentActionLogic
	{
		#region backing fields
		/// <summary>
		/// Used twice: to decide the edit or view caption, and to open the full settings from the
		/// dialog.
		/// </summary>
		private readonly BaseOpenTournamentSettingActionLogic openSettingLogic;
		private readonly BLTournament tournament;
		#endregion

		#region constructor
		public EnableTournamentActionLogic(BLTournament tournament, BaseOpenTournamentSettingActionLogic openSettingLogic)
		{
			this.tournament = tournament;
			this.openSettingLogic = openSettingLogic;
		}
		#endregion

		public void Call()
		{
			// The caption follows the opener's edit permission for this tournament, so the
			// settings button reads as edit only when editing is allowed.
			var buttonCaption = openSettingLogic.EditSettingEnabled(tournament) ? Properties.Resources.EDIT_SETTING : Properties.Resources.VIEW_SETTING;

			var server = tournament.Server;
			// Session data is looked up per server, so the constants compared below are the ones
			// of the tournament's own server.
			var sessionData = SessionDataCache.Instance[server];
			var constants = sessionData.Constants;
			var service = new EnableTounamentService(new TournamentRepository(server));

			var passwordService = new PasswordService(LocalValidityMasks.Password.RegExpMask);
			// The closed flag comes from the status selection matched against the server constant
			// and is only passed on to the dialog view model.
			var isTournamentClosed = Equals(tournament.Status.Selected, constants.TourneySettingsStatuses.Closed);

			BaseEnableTournamentSheduleViewModel viewModel;
			// A fresh messenger instead of a shared default one keeps this window's setup messages
			// away from other open windows.
			var messenger = new DevExpress.Mvvm.Messenger();

			// Only the Once schedule type takes the one-off path; every other type goes to the
			// periodical path, which casts the schedule to BLBasePeriodicalSchedule and throws
			// InvalidCastException if it is not one.
			if (Equals(constants.ScheduleTypes.Once, tournament.Schedule.Type))
			{
				viewModel = GetOnceTournamentViewModel(messenger, service, passwordService, buttonCaption, isTournamentClosed, sessionData.TimeZoneIds);
			}
			else
			{
				viewModel = GetPeriodicalTournamentViewModel(messenger, service, buttonCaption, isTournamentClosed);
			}

			var window = new EnableTournamentSheduleWindow(viewModel);
			// Show is non-modal, so Call returns as soon as the window opens and saving happens
			// later through the view model.
			window.Show();
		}

		/// <summary>
		/// Builds the periodical dialog from the tournament's periodical schedule: the disable
		/// block (finish date or maximum starts) plus the start-date view model, wired to the same
		/// messenger.
		/// </summary>
		private EnablePeriodicalTournamentSheduleViewModel GetPeriodicalTournamentViewModel(
			DevExpress.Mvvm.IMessenger messenger, EnableTounamentService service, string buttonCaption, bool isTournamentClosed)
		{
			var disableViewModel = new DisableScheduleViewModel(messenger);
			var schedule = (BLBasePeriodicalSchedule)tournament.Schedule;
			// SetDefault runs before Init, so the values Init loads from the schedule are applied
			// last.
			disableViewModel.SetDefault();
			disableViewModel.Init(schedule, false);
			disableViewModel.Visible = true;

			var changedMessage = new AnnouncementChangedMessage(tournament.RegistrationPeriod);
			// A messenger delivers only to recipients registered when Send runs, so these sends
			// come after the disable view model has been built.
			messenger.Send(changedMessage);

			var timeZoneChangedMessage = new TimeZoneChangeMessage(schedule.TimeZone);
			messenger.Send(timeZoneChangedMessage);

			var scheduleChangedMessage = new ScheduleTypeChangedMessage(tournament.Schedule, true, false);
			messenger.Send(scheduleChangedMessage);

			// OpenSetting is passed as a method group, so the dialog's button reopens settings for
			// this same tournament.
			return new EnablePeriodicalTournamentSheduleViewModel(
				new PeriodicalStartDateTimeViewModel(
					messenger,
					disableViewModel,
					schedule,
					new ScheduleTimelineRepository(tournament.Server)),
				service, OpenSetting, buttonCaption, tournament.Guid, isTournamentClosed);
		}

		/// <summary>
		/// Builds the one-off dialog: one row per scheduled start date, each paired with its
		/// password, in the schedule's time zone.
		/// </summary>
		private EnableOnceTournamentSheduleViewModel GetOnceTournamentViewModel(
			DevExpress.Mvvm.IMessenger messenger,
			EnableTounamentService service,
			PasswordService passwordService, string buttonCaption,
			bool isTournamentClosed,
			System.Collections.Generic.IReadOnlyCollection<string> timeZoneIds)
		{
			// A null Passwords array means the tournament has no password list, which turns off
			// password validation for every row below.
			var isPasswordListAvailable = tournament.Passwords != null;

			var viewModel = new StartDateTimeViewModel(
				messenger,
				passwordService,
				SchedulePeriodTypes.Once,
				timeZoneIds, isPasswordListAvailable, true)
			{
				IsVisible = true
			};

			var changedMessage = new AnnouncementChangedMessage(tournament.RegistrationPeriod);
			messenger.Send(changedMessage);

			var schedule = (BLOnceSchedule)tournament.Schedule;
			// The schedule's zone is selected first, so the rows added below are shown against it.
			viewModel.TimeZoneViewModel.SelectedTimeZoneId = schedule.TimeZone.Id;

			var passwords = tournament.Passwords;

			var startDates = schedule.StartDates.ToList();
			for (int i = 0; i < startDates.Count; i++)
			{
				var startDate = startDates[i];
				// Dates and passwords are paired by index, and missing entries become an empty
				// string: with three dates and two passwords, the third row gets "", and with no
				// array every row gets "".
				var password = passwords != null && i < passwords.Length ? passwords[i] : "";
				viewModel.AddDateTimeWithPassword(startDate, password);
			}

			foreach (var dateTimeWithPasswordViewModel in viewModel.DateTimeWithPasswordList)
			{
				// Each row is validated only when a password list exists, so empty passwords are
				// not flagged for tournaments without one.
				dateTimeWithPasswordViewModel.Password.AllowValidation = isPasswordListAvailable;
				dateTimeWithPasswordViewModel.DateWithTime.AllowValidation = true; // need for selecting date in calendar
			}
			return new EnableOnceTournamentSheduleViewModel(viewModel, service, OpenSetting, buttonCaption, tournament.Guid, isTournamentClosed);
		}

		/// <summary>
		/// Delegates to the shared opener for this tournament; the dialog's command calls it and
		/// then closes the window.
		/// </summary>
		private void OpenSetting()
		{
			openSettingLogic.Call(tournament);
		}
	}
}
