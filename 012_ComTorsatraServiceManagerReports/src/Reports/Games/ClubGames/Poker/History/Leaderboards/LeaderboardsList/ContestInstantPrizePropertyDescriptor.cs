/*
 * Decides how an InstantPrize value appears in a report: the total paid as the main text, a line
 * counting paid prizes against the limit, and a progress bar. The constructor registers three
 * static formatters. The text and description formatters receive the value together with the
 * report context. The progress formatter uses only the value, taking the bar color from the
 * contest status stored inside it.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    /// <summary>
    /// Просмотр призов лидерборда
    /// </summary>
    internal class ContestInstantPrizePropertyDescriptor : ReportPropertyDescriptor<InstantPrize>
    {
        /// <summary>
        /// Each formatter is registered once per descriptor instance, and AsMemo makes the property
        /// render as paragraph text rather than a single-line cell.
        /// </summary>
        public ContestInstantPrizePropertyDescriptor()
        {
            // значение свойства
            this.HasValueFormatter((value, context) => Format(value, context))
                .HasValueDescriptionFormatter((instantPrize, context) => FormatDescription(instantPrize, context));

            // прогресс-бар с информацией о выданных призах
            this.HasProgressValueFormatter(value => FormatProgress(value));

            // выводим свойство в виде текста абзаца
            this.AsMemo();
        }

        #region Formatters

        /// <summary>
        /// Delegates the main text to ContestTotalPaidFormatter, so instant prizes are shown in the
        /// same way as any other ContestTotalPaid value in the context's report.
        /// </summary>
        private static string Format(InstantPrize value, BLReportBase context)
        {
            return new ContestTotalPaidFormatter().Format(value.ContestTotalPaid, context);
        }

        /// <summary>
        /// Picks the description by which counters are positive. Count 3 with limit 10 gives "Paid
        /// 3/10 prizes". Count 3 with limit 0 gives "Paid 3 prizes". Count 0 with limit 10 gives
        /// "10 prizes". When neither counter is positive it returns null, so no description is
        /// shown.
        /// </summary>
        private static string FormatDescription(InstantPrize instantPrize, BLReportBase context)
        {
            var instantPrizesCount = instantPrize.InstantPrizesCount;
            var instantPrizesCountTotalLimit = instantPrize.InstantPrizesCountTotalLimit;

            // The server's format provider is used so numbers are formatted by the server's
            // culture rather than the local machine's.
            var serverFormatProvider = context.ServerFormatProvider;

            if (instantPrizesCount > 0 && instantPrizesCountTotalLimit > 0)
            {
                return string.Format(serverFormatProvider, "Paid {0}/{1} prizes", instantPrizesCount,
                    instantPrizesCountTotalLimit);
            }

            if (instantPrizesCount > 0)
            {
                return string.Format(serverFormatProvider, "Paid {0} prizes", instantPrizesCount);
            }

            if (instantPrizesCountTotalLimit > 0)
            {
                return string.Format(serverFormatProvider, "{0} prizes", instantPrizesCountTotalLimit);
            }

            return null;
        }

        /// <summary>
        /// Converts both counters to decimal before dividing, so 3 of 10 yields 30 rather than the
        /// 0 that integer division would give. When either counter is not positive the result is 0,
        /// which also avoids dividing by a zero limit.
        /// </summary>
        private static ProgressValue FormatProgress(InstantPrize value)
        {
            var instantPrizesCount = (decimal) value.InstantPrizesCount;
            var instantPrizesCountTotalLimit = (decimal) value.InstantPrizesCountTotalLimit;
            var progress = instantPrizesCount > 0 && instantPrizesCountTotalLimit > 0
                ? (instantPrizesCount / instantPrizesCountTotalLimit) * 100
                : 0;

            // Only a Completed contest gets a gray bar; every other status gets light blue.
            var color = value.ContestStatus == ContestStatus.Completed
                ? Color.LightGray
                : Color.LightBlue;
            return new ProgressValue(progress, color);
        }

        #endregion
    }
}
