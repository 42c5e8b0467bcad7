/*
 * Holds one date shown in a schedule hint and flags whether it lies in the past and whether it
 * falls in the current year, both measured against Now in the selected time zone. The flags are
 * recomputed when the date changes or when the owner calls OnTimeZoneChanged, since a time-zone
 * switch moves Now without touching the date.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule.Hint
{
	internal class HintDateViewModel : BaseViewModel
	{
		#region Fields

		private readonly TimeZoneViewModel timeZoneViewModel;

		private DateTime dateTime;

		private bool isDateInPast;
		private bool isDateInThisYear;

		#endregion Fields

		#region Constructor

		public HintDateViewModel(TimeZoneViewModel timeZoneViewModel, ContestSchedulePeriod scheduleType)
		{
			this.timeZoneViewModel = timeZoneViewModel;
			ScheduleType = scheduleType;
		}

		#endregion Constructor

		#region Properties

		private DateTime Now => timeZoneViewModel.SelectedTimeZoneItem.Now;

		public ContestSchedulePeriod ScheduleType { get; }

		public DateTime DateTime
		{
			get => dateTime;
			set
			{
				if (!SetPropertyValue(ref dateTime, value))
					return;

				OnDateTimeChanged();
			}
		}

		public bool IsDateInPast
		{
			get => isDateInPast;
			set => SetPropertyValue(ref isDateInPast, value);
		}

		public bool IsDateInThisYear
		{
			get => isDateInThisYear;
			set => SetPropertyValue(ref isDateInThisYear, value);
		}

		#endregion Properties

		#region Public Methods

		public void OnTimeZoneChanged()
		{
			OnDateTimeChanged();
		}

		#endregion Public Methods

		#region Private Methods

		private void OnDateTimeChanged()
		{
			// A date equal to Now already counts as past.
			IsDateInPast = dateTime <= Now;
			IsDateInThisYear = dateTime.Year == Now.Year;
		}

		#endregion Private Methods
	}
}
