/*
 * Contract for a net value cell exposing separate positive and negative flags.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal interface INetCellViewModel
    {
        bool Positive { get; }
        bool Negative { get; }
    }
}
