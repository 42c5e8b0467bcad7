/*
 * Handles the one-time schedule period, which has no editable fields here. Load only points the
 * base Schedule at the bean's once schedule, and SetDefault, Init and Save leave it unchanged.
 */
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods.Once
{
	internal class OncePeriodViewModel : ScheduleViewModel
	{
		public OncePeriodViewModel(IMessenger messenger) : base(messenger)
		{
		}

		public override string Caption => "Once";

		public override void Load(TournamentSettingsBean bean)
		{
			base.Load(bean);

			Schedule = bean.OnceSchedule;
		}

		public override void SetDefault()
		{
		}

		/// <summary>
		/// Unlike the other periods, Init does not take tournamentSetting.Schedule, so Schedule
		/// stays the bean's object.
		/// </summary>
		public override void Init(BLBaseTournamentSetting tournamentSetting)
		{
		}

		public override void Save()
		{
		}
	}
}
