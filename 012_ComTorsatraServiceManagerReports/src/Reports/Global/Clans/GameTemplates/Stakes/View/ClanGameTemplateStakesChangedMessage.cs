/*
 * Carries the stakes saved in the dialog to messenger subscribers.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.View;

internal class ClanGameTemplateStakesChangedMessage {
	public ClanGameTemplateStakesChangedMessage(ClanGameTemplateStakes stakes) {
		Stakes = stakes;
	}

	public ClanGameTemplateStakes Stakes { get; }
}
