/*
 * Window for a tournament's chat history: the view model goes to the BaseWindow constructor, and
 * InitializeComponent then loads the XAML-defined content.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View;

internal partial class ViewChatHistoryForTournamentWindow: BaseWindow
{
    public ViewChatHistoryForTournamentWindow(ViewChatHistoryForTournamentViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }
}
