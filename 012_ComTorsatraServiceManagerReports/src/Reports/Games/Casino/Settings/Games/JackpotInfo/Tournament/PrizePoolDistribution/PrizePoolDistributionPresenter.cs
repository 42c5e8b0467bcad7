using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution
{
    /// <summary>
    /// Edits the pool splits of the settings as seat ranges. Each split holds from its seat count up
    /// to the next split's, and the last one is open: splits for 2 and 3 seats show as "2" and "3
    /// and more".
    /// </summary>
    internal class PrizePoolDistributionPresenter
    {
        private const decimal MIN_SEATS = 2;

        private readonly BLTournamentJackpotSettings settings;
        private readonly RangeEditorPresenter<PrizePoolDistributionRow> rangeEditorPresenter;
        private readonly List<PrizePoolDistributionRow> rows = new List<PrizePoolDistributionRow>();

        public PrizePoolDistributionPresenter(IPrizePoolDistributionView view, BLTournamentJackpotSettings settings)
        {
            this.settings = settings;
            view.SetPresenter(this);
            rangeEditorPresenter = new MinInfinityRangeEditorPresenter<PrizePoolDistributionRow>(view.RangeEditorView, MIN_SEATS, 0);
        }

        public void Load()
        {
            rows.Clear();
            var distributions = settings.PoolDistribution.OrderBy(distribution => distribution.Seats).ToList();
            for (int index = 0; index < distributions.Count; index++)
            {
                var distribution = distributions[index];
                decimal? to = index < distributions.Count - 1 ? distributions[index + 1].Seats - 1 : (decimal?)null;
                rows.Add(new PrizePoolDistributionRow
                {
                    Range = new Range(distribution.Seats, to),
                    FirstPlacePercent = GetPercent(distribution, 0),
                    SecondPlacePercent = GetPercent(distribution, 1),
                    ThirdPlacePercent = GetPercent(distribution, 2)
                });
            }
            rangeEditorPresenter.SetRows(rows);
        }

        /// <summary>
        /// Every row keeps its first seat count, so the splits come back the way Load read them.
        /// </summary>
        public void Save()
        {
            settings.PoolDistribution = rows
                .Select(row => new BLTournamentJackpotPoolDistribution(
                    (int)row.Range.From.GetValueOrDefault(),
                    new List<decimal> {row.FirstPlacePercent, row.SecondPlacePercent, row.ThirdPlacePercent}))
                .ToList();
        }

        /// <summary>
        /// The places of each row share the whole pool, so they must add up to 100 percent.
        /// </summary>
        public PrizePoolDistributionRow GetInvalidRow()
        {
            return rows.FirstOrDefault(row => row.FirstPlacePercent + row.SecondPlacePercent + row.ThirdPlacePercent != 100m);
        }

        private static decimal GetPercent(BLTournamentJackpotPoolDistribution distribution, int place)
        {
            return place < distribution.Percents.Count ? distribution.Percents[place] : 0m;
        }
    }
}
