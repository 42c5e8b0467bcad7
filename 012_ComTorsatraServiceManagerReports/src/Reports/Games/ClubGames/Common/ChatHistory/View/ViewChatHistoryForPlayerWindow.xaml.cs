/*
 * Window for a player's chat history that passes its view model to the BaseWindow constructor
 * before InitializeComponent loads the XAML.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View
{
    using UIComponents.BaseUIC;

    /// <summary>
    /// Interaction logic for ViewChatHistoryForPlayerWindow.xaml
    /// </summary>
    internal partial class ViewChatHistoryForPlayerWindow : BaseWindow
    {
        
        public ViewChatHistoryForPlayerWindow(ViewChatHistoryForPlayerViewModel viewModel) : base(viewModel)
        {
            this.InitializeComponent();
        }
    }
}
