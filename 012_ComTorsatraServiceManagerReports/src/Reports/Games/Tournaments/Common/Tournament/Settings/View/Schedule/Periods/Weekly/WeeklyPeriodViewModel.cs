/*
 * Edits a weekly tournament schedule: a repeat interval in weeks and a list of selected weekday
 * keys. Load takes the schedule from the bean and builds the weekday choices from bean.WeekDays.
 * SetDefault selects every weekday at an interval of 1, Init copies both values from the stored
 * schedule, and Save writes them back. A value-changing command stops the weekday editor from
 * clearing the selection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Weekly
{
	internal class WeeklyPeriodViewModel : ScheduleViewModel
	{
		private ObservableCollection<ItemViewModel<int>> daysOfWeekList;
		private int everyWeek;
		/// <summary>
		/// Holds keys from bean.WeekDays. Save stores this same list object in the schedule.
		/// </summary>
		private IReadOnlyList<int> daysOfWeek;

		public WeeklyPeriodViewModel(IMessenger messenger) : base(messenger)
		{
			DayOfWeekChangingCommand = new DelegateCommand<EditValueChangingEventArgs>(OnDayOfWeekChanging);
		}

		public ICommand<EditValueChangingEventArgs> DayOfWeekChangingCommand { get; }

		public override string Caption => "Weekly";

		private BLWeeklySchedule WeeklySchedule
		{
			get => (BLWeeklySchedule)Schedule;
			set => Schedule = value;
		}

		public ObservableCollection<ItemViewModel<int>> DaysOfWeekList
		{
			get => daysOfWeekList;
			set => SetPropertyValue(ref daysOfWeekList, value);
		}

		public int EveryWeek
		{
			get => everyWeek;
			set => SetPropertyValue(ref everyWeek, value);
		}

		public IReadOnlyList<int> DaysOfWeek
		{
			get => daysOfWeek;
			set => SetPropertyValue(ref daysOfWeek, value);
		}

		public override void Load(TournamentSettingsBean bean)
		{
			base.Load(bean);

			WeeklySchedule = bean.WeeklySchedule;
			DaysOfWeekList = ComboUtils.GetItemViewModels(bean.WeekDays);
		}

		public override void SetDefault()
		{
			EveryWeek = 1;
			// bean comes from the base Load, so Load must run first. Taking every key selects all
			// days by default.
			DaysOfWeek = bean.WeekDays.Keys.ToList();
		}

		public override void Init(BLBaseTournamentSetting tournamentSetting)
		{
			WeeklySchedule = (BLWeeklySchedule)tournamentSetting.Schedule;

			EveryWeek = WeeklySchedule.EveryWeeks;
			// Init replaces the schedule object set by Load, so Save writes into the tournament
			// setting's own schedule.
			DaysOfWeek = WeeklySchedule.DaysOfWeek;
		}

		public override void Save()
		{
			WeeklySchedule.EveryWeeks = EveryWeek;
			WeeklySchedule.DaysOfWeek = DaysOfWeek;
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName == nameof(EveryWeek))
			{
				// Only zero is rejected here. No other value is checked.
				if (EveryWeek == 0)
				{
					yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
				}
			}
		}

		private void OnDayOfWeekChanging(EditValueChangingEventArgs args)
		{
			// An edit whose new value is null is cancelled and marked handled, so the editor keeps
			// its previous days and DaysOfWeek is never set to null.
			bool cancel = args.NewValue == null;
			args.IsCancel = cancel;
			args.Handled = cancel;
		}
	}
}
