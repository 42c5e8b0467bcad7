/*
 * An empty marker message sent whenever the phone field's registration or profile status changes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
	public class PhoneFieldStatusChangedMessage
	{
	}
}
