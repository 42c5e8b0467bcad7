/*
 * Window for one table's chat history, handing its view model to the BaseWindow constructor before
 * InitializeComponent loads the XAML.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using UIComponents.BaseUIC;

    /// <summary>
    /// Interaction logic for ViewChatHistoryForTableWindow.xaml
    /// </summary>
    internal partial class ViewChatHistoryForTableWindow : BaseWindow
    {
        public ViewChatHistoryForTableWindow(ViewChatHistoryForTableViewModel viewModel) : base(viewModel)
        {
            this.InitializeComponent();
        }
    }
}
