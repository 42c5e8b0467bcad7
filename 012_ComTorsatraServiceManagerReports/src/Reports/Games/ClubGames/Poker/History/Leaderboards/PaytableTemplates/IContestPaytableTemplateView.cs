/*
 * View contract for a contest paytable template editor: a name, presenter and caption setters,
 * prize views for places and for points, a points tab switch, a save-enabled flag, Show, and a
 * save-completed callback.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal interface IContestPaytableTemplateView
    {
        string PaytableName { get; set; }

        void SetPresenter(ContestPaytableTemplatePresenter presenter);

        void SetCaption(string caption);

        void SelectPointsTabPage();

        IPrizeForRangeView PrizeForPlacesView { get; }

        IPrizeForRangeView PrizeForPointsView { get; }

        bool SaveEnabled { set; }

        void Show();

        void OnSaveCompleted(bool isLoaded);
    }
}
