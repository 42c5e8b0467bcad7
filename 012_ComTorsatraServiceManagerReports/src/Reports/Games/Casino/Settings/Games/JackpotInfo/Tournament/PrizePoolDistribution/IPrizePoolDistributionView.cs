/*
 * View contract for prize pool distribution: a range editor of PrizePoolDistributionRow items plus
 * a setter for its presenter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution
{
    internal interface IPrizePoolDistributionView
    {
        IRangeEditorView<PrizePoolDistributionRow> RangeEditorView { get; }
        void SetPresenter(PrizePoolDistributionPresenter presenter);
    }
}
