/*
 * Daily schedule editor that adds an activity window, a From and To time of day, on top of the
 * shared periodical settings. SetDefault resets the window to 00:00 to 23:59, OnLoad and Save read
 * it from and write it back to the ContestSchedule, and validation requires From strictly before
 * To.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Periods
{
	internal class DailyViewModel : PeriodicalViewModel
	{
		#region Fields

		private bool isActivityVisible;
		private TimeSpan activityPeriodFromTime;
		private TimeSpan activityPeriodToTime;

		#endregion Fields

		#region Constructor

		public DailyViewModel(TimeZoneViewModel timeZoneViewModel)
			: base(timeZoneViewModel, ContestSchedulePeriod.Daily, new DailyPeriod())
		{
		}

		#endregion Constructor

		#region Properties

		public bool IsActivityVisible
		{
			get => isActivityVisible;
			set => SetPropertyValue(ref isActivityVisible, value);
		}
		public TimeSpan ActivityPeriodFromTime
		{
			get => activityPeriodFromTime;
			set => SetPropertyValue(ref activityPeriodFromTime, value);
		}
		public TimeSpan ActivityPeriodToTime
		{
			get => activityPeriodToTime;
			set
			{
				if (!SetPropertyValue(ref activityPeriodToTime, value))
					return;

				// The From/To rule is reported on ActivityPeriodFromTime only, so a change to To
				// must revalidate From to raise or clear that error.
				Validate(nameof(ActivityPeriodFromTime));
			}
		}

		#endregion Properties

		#region Public Methods

		public override void SetDefault()
		{
			base.SetDefault();
			ActivityPeriodFromTime = default;
			// The default 00:00 to 23:59 window passes the From-before-To check.
			ActivityPeriodToTime = new TimeSpan(23, 59, 0);
		}

		public override void OnLoad(ContestSettingStatus settingStatus, ContestSchedule schedule, CurrentContest currentContest, bool hasContests)
		{
			base.OnLoad(settingStatus, schedule, currentContest, hasContests);
			// Missing values become 00:00; if both are missing, From equals To and the From check
			// reports an error.
			ActivityPeriodFromTime = schedule.ActivityPeriodFrom.GetValueOrDefault();
			ActivityPeriodToTime = schedule.ActivityPeriodTo.GetValueOrDefault();
		}

		public override ContestSchedule Save()
		{
			var schedule = base.Save();
			schedule.ActivityPeriodFrom = ActivityPeriodFromTime;
			schedule.ActivityPeriodTo = ActivityPeriodToTime;
			return schedule;
		}

		#endregion Public Methods

		#region Private Methods

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			foreach (ValidationError validationError in base.ValidateProperty(propertyName))
			{
				yield return validationError;
			}

			// Equal times fail too: 09:00 to 09:00 is rejected, 09:00 to 09:01 passes.
			if (propertyName == nameof(ActivityPeriodFromTime) && ActivityPeriodFromTime >= ActivityPeriodToTime)
			{
				yield return new ValidationError("The \"From\" time must be earlier than the \"To\" time");
			}
		}

		#endregion Private Methods
	}
}
