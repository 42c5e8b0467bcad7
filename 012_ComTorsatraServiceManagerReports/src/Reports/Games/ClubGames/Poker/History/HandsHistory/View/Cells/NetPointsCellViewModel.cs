/*
 * Integer cell that records the sign of its value. A zero or null value leaves both Positive and
 * Negative false, since lifted comparisons with null are false.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class NetPointsCellViewModel : IntegerCellViewModel, INetCellViewModel
    {
        public NetPointsCellViewModel(BLNetPointsCell cell) : base(cell)
        {
            Positive = Value > 0;
            Negative = Value < 0;
        }

        public bool Positive { get; }

        public bool Negative { get; }
    }
}
