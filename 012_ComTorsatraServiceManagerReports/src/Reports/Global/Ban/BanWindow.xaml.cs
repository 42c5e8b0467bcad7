/*
 * Window code-behind that hands the ban or unban view model to the base window and loads the XAML
 * layout. Its behavior comes from the view model.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    /// <summary>
    /// Логика взаимодействия для BanWindow.xaml
    /// </summary>
    [SuppressMessage("ReSharper", "PossibleInvalidOperationException")]
    internal partial class BanWindow : BaseWindow
    {
        public BanWindow(BaseBanViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
