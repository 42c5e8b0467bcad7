/*
 * Hosts the stakes dialog, giving its view model to BaseWindow before the XAML loads.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.View;

internal partial class ClanGameTemplateStakesWindow : BaseWindow {
	public ClanGameTemplateStakesWindow(ClanGameTemplateStakesViewModel viewModel) : base(viewModel) {
		InitializeComponent();
	}
}
