/*
 * Edits the hourly repeat interval of a tournament schedule. Load takes the hourly schedule object
 * from the settings bean, Init copies its stored interval into EveryTime, and Save writes
 * EveryTime back, converting with the NodaTime extension methods. Every assignment to EveryTime
 * also sends a RepeatPeriodChangedMessage through the messenger, so listeners hear the interval
 * whether it came from the user, SetDefault or Init.
 */
using System;
using System.Collections.Generic;
using CSharpFunctionalExtensions;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using NodaTime.Extensions;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Hourly
{
	internal class HourlyPeriodViewModel : ScheduleViewModel
	{
		private readonly IMessenger messenger;
		private TimeSpan everyTime;

		public HourlyPeriodViewModel(IMessenger messenger) : base(messenger)
		{
			this.messenger = messenger;
		}

		public override string Caption => "Hourly";

		private BLHourlySchedule HourlySchedule
		{
			// The cast throws InvalidCastException if the base Schedule holds any other schedule
			// type.
			get => (BLHourlySchedule)Schedule;
			set => Schedule = value;
		}

		public TimeSpan EveryTime
		{
			get => everyTime;
			set
			{
				SetPropertyValue(ref everyTime, value);
				// This runs on every assignment, even when SetPropertyValue finds the value
				// unchanged, because its result is not checked.
				messenger.Send(new RepeatPeriodChangedMessage(everyTime));
			}
		}

		public override void Load(TournamentSettingsBean bean)
		{
			base.Load(bean);
			HourlySchedule = bean.HourlySchedule;
		}

		public override void SetDefault()
		{
			EveryTime = new TimeSpan(1, 0, 0);
		}

		public override void Init(BLBaseTournamentSetting tournamentSetting)
		{
			// Replaces the object set by Load, so later Save calls write into the tournament
			// setting's own schedule.
			HourlySchedule = (BLHourlySchedule)tournamentSetting.Schedule;
			EveryTime = HourlySchedule.EveryTime.ToTimeSpan();
		}

		public override void Save()
		{
			// Writes into the schedule object in place, so whoever holds that object sees the new
			// interval without any return value.
			HourlySchedule.EveryTime = EveryTime.ToDuration();
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName == nameof(EveryTime))
			{
				if (EveryTime == TimeSpan.Zero)
				{
					// Only a zero interval is rejected; any other value passes.
					yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
				}
			}
		}
	}
}
