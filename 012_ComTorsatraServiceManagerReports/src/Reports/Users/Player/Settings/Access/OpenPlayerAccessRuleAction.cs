/*
 * Gives the shared open-access-rule action the player-specific permission names it checks for
 * editing and for viewing.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access
{
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

	internal class OpenPlayerAccessRuleAction : OpenAccessRuleAction
	{
		protected override string EditPermission => "Edit player access rule";

		protected override string ViewPermission => "View player access rule";
	}
}
