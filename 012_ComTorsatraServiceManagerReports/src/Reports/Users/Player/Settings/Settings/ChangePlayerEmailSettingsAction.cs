/*
 * Base for actions that switch player email settings on or off in bulk; each subclass sets the
 * target through Enable. CheckState needs at least one row with an enabled player and at least one
 * row whose value differs from the target. Execute then passes on only the rows that meet both
 * conditions at once to ChangePlayerEmailSettingsActionLogic, along with the controller's current
 * server and report context.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
	using System.Collections.Generic;
	using System.Linq;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.ReportsBase;

	internal abstract class ChangePlayerEmailSettingsAction : MultiSelectionReportAction
	{
		protected abstract bool Enable { get; }

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			var playerSettings = selectedObjects.Cast<BLPlayerEmailSetting>().ToList();

			// The two Any checks may be met by different rows. Example with Enable true: rows
			// (enabled player, value true) and (disabled player, value false) pass CheckState, yet
			// Execute keeps neither and passes an empty list.
			return playerSettings.Any(setting => UserHelper.IsPlayerEnabled(setting.Player)) 
			       && playerSettings.Any(setting => setting.Value != Enable);
		}

		protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			// Cast throws InvalidCastException if any selected row is not a BLPlayerEmailSetting.
			var playerSettings = selectedObjects.Cast<BLPlayerEmailSetting>()
				.Where(setting => UserHelper.IsPlayerEnabled(setting.Player) && setting.Value != Enable)
				.ToList();

			// Only rows for enabled players that differ from the target value are passed on.
			new ChangePlayerEmailSettingsActionLogic(Enable, playerSettings, controller.CurrentServer, controller.CurrentReportContext).Call();
		}
	}
}
