/*
 * SetMessage fills the view from tournament counts and a windfall flag, and ShowDialog shows it
 * and returns a bool.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    interface IPauseAllTournamentsView
    {
        void SetMessage(BLTourneyCounts tourneyCounts, bool windfallEnabled);
        bool ShowDialog();
    }
}
