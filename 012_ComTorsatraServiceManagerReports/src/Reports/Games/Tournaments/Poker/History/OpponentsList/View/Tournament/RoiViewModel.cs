/*
 * Compares ROI together with an opponent against ROI apart. A difference of 5 or more either way
 * sets one flag. For example, 12 together and 5 apart gives 7, which counts as increased.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Tournament
{
internal class RoiViewModel : BaseViewModel
{
    public RoiViewModel(decimal roiTogether, decimal roiApart)
    {
        Roi = roiTogether;
        RoiDifference = roiTogether - roiApart;
        IsRoiIncreased = RoiDifference >= 5;
        IsRoiDecreased = RoiDifference <= -5;
    }


    public decimal Roi { get; }

    public decimal RoiDifference { get; }

    public bool IsRoiIncreased { get; }

    public bool IsRoiDecreased { get; }
}}
