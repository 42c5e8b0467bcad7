/*
 * Window for a tournament's chat history, passing its view model to the BaseWindow constructor
 * before InitializeComponent loads the XAML.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using UIComponents.BaseUIC;

    /// <summary>
    /// Interaction logic for ViewChatHistoryForTournamentWindow.xaml
    /// </summary>
    internal partial class ViewChatHistoryForTournamentWindow : BaseWindow
    {
        public ViewChatHistoryForTournamentWindow(ViewChatHistoryForTournamentViewModel viewModel) : base(viewModel)
        {
            this.InitializeComponent();
        }
    }
}
