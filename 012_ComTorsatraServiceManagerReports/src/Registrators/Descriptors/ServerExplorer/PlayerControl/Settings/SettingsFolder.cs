/*
 * Groups nine player-control settings descriptors under a folder titled "Settings" and passes them
 * to the ReportFolder base constructor in the order listed.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings
{
	public class SettingsFolder : ReportFolder
	{
		/// <summary>
		/// The [9] size must match the nine initializers below.
		/// </summary>
		public SettingsFolder()
			: base("Settings", new ITreeConfigReportItem[9]
			{
				new PredefinedAvatarsSettingsDescriptor(),
				new AvatarsPacksDescriptor(),
				new CustomAvatarsDescriptor(),
				new PlayerGroupsDescriptor(),
				new PlayerAccessRulesDescriptor(),
				new PermissionsListDescriptor(),
				new PlayerRegistrationSettingsDescriptor(),
				new PlayersInactivitySettingsDescriptor(),
				new PlayersRestrictionsDescriptor(),
			})
		{
		}
	}
}
