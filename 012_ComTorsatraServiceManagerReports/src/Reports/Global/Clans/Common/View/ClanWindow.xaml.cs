/*
 * The window for the clan dialog; its base receives the ClanViewModel before the XAML layout is
 * loaded.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.View
{
    internal partial class ClanWindow : BaseWindow
    {
        public ClanWindow(ClanViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
