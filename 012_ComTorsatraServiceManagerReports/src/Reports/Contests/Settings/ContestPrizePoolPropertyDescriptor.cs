/*
 * Draws a contest setting's prize pool in a report cell. The main text names the cash drop prize
 * or the paytable and adds the limit; the description shows what has been paid; a progress bar
 * shows paid against limit. The constructor registers these three formatters and makes the cell a
 * memo. All of them read the server format provider and paytable data from the report context.
 */
using System;
using System.Drawing;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestPrizePoolPropertyDescriptor : ReportPropertyDescriptor<ContestPrizePool, ContestSettingsReport>
    {
        public ContestPrizePoolPropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasProgressValueFormatter(FormatProgress);
            AsMemo();
        }

        private static string Format(ContestPrizePool value, ContestSettingsReport context)
        {
            IFormatProvider formatProvider = context.ServerFormatProvider;

            var result = new StringBuilder();

            string paytableName = context.PaytableName;
            // A cash drop paytable wins over a paytable name. With neither, the cell is empty, and
            // the limit is not shown either.
            if (context.CashDropPaytable != null)
            {
                result.Append(GetCashDropPaytable(context.CashDropPaytable, formatProvider));
            }
            else if (!string.IsNullOrEmpty(paytableName))
            {
                result.Append("Paytable: ");
                result.Append('\'');
                result.Append(paytableName);
                result.Append('\'');
            }
            else
            {
                return null;
            }

            // The limit goes on its own line, under the prize text.
            if (value.Limit is { } limit)
            {
                result.AppendLine();
                result.AppendFormat(formatProvider, "Limit {0}", limit);
            }

            return result.ToString();
        }

        private static string FormatDescription(ContestPrizePool value, ContestSettingsReport context)
        {
            // No paid amount means no description at all.
            if (!(value.TotalPaid is { } totalPaid))
            {
                return null;
            }
            IFormatProvider formatProvider = context.ServerFormatProvider;
            // Both placeholders show the same amount, first in its own format and then in currency
            // format, under the server provider.
            return string.Format(formatProvider, "Already paid {0} {0:C}", totalPaid);
        }

        private static ProgressValue FormatProgress(ContestPrizePool value)
        {
            Money? limit = value.Limit;
            Money? totalPaid = value.TotalPaid;

            decimal percent = 0;
            if (totalPaid is {} total && limit is {} totalLimit && totalLimit.Value != 0)
            {
                // Example: paid 250 of a 1000 limit gives 25. A zero limit leaves the bar
                // empty, and paying more than the limit gives over 100.
                percent = total.Value / totalLimit.Value * 100;
            }

            // Disabled settings get a grey bar; every other status gets light blue.
            Color progressColor = value.ContestSettingStatus == ContestSettingStatus.Disabled ? Color.LightGray : Color.LightBlue;

            return new ProgressValue(percent, progressColor);
        }

        /// <summary>
        /// Each DifferByStakes prize type shares the text of its base type.
        /// </summary>
        private static string GetCashDropPaytable(CashDropPaytable cashDropPaytable, IFormatProvider formatProvider)
        {
            switch (cashDropPaytable.PrizeType)
            {
                case CashDropPrizeType.Bonuses:
                case CashDropPrizeType.BonusesDifferByStakes:
                    return "Bonus for each player";
                case CashDropPrizeType.Jackpot:
                case CashDropPrizeType.JackpotDifferByStakes:
                    // With no amount known, only the word is shown.
                    if (cashDropPaytable.Amount is null)
                    {
                        return "Jackpot";
                    }

                    // The amount is shown in both cases; an inactive jackpot adds a note that no
                    // jackpot fee was collected.
                    return cashDropPaytable.IsJackpotActive
                        ? string.Format(formatProvider, "Current JP: {0}", cashDropPaytable.Amount)
                        : string.Format(formatProvider, "Current JP: {0} (no JP fee collected)", cashDropPaytable.Amount);
                case CashDropPrizeType.PrizePool:
                case CashDropPrizeType.PrizePoolDifferByStakes:
                    return string.Format(formatProvider, "Prize pool: {0}", cashDropPaytable.Amount);
                // Any prize type not listed above throws.
                default:
                    throw new ArgumentOutOfRangeException(nameof(cashDropPaytable.PrizeType));
            }
        }
    }
}
