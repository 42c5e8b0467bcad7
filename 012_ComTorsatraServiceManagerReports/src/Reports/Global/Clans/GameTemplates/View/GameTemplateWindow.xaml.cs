/*
 * Window for a game template; the view model goes to the base constructor, which runs before the
 * XAML content is built.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.View
{
    /// <summary>
    /// Interaction logic for GameTemplateWindow.xaml
    /// </summary>
    internal partial class GameTemplateWindow
    {
        public GameTemplateWindow(GameTemplateViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
