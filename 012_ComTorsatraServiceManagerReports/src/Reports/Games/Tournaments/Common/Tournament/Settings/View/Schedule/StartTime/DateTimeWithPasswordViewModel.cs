/*
 * Groups a date-and-time editor and a password editor as two settable properties, so a view can
 * bind both through one view model.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
	internal class DateTimeWithPasswordViewModel : UIComponents.WPF.BaseViewModel
	{
		public DateWithTimeViewModel DateWithTime { get; set; }

		public PasswordEditViewModel Password { get; set; }
	}
}
