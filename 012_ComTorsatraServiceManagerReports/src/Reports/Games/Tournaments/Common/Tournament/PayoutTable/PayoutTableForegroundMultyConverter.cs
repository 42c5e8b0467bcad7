/*
 * WPF multi-value converter that chooses black or gray text for a payout table row. It expects the
 * row's PayoutTableItemViewModel, the BLPayoutStructureTypes set and a bool telling whether a
 * series or sit'n'go stage is active. Rows whose structure type is cash proportional to chips or
 * tickets for surviving turn gray when no such stage is active. Otherwise, and whenever either of
 * the first two inputs has the wrong type, the text is black.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
    public class PayoutTableForegroundMultyConverter : IMultiValueConverter
    {
        /// <summary>
        /// Brushes are static and shared by every conversion, so no new brush is created per row.
        /// </summary>
        private static readonly SolidColorBrush BlackColorBrush = new SolidColorBrush(Colors.Black);
        private static readonly SolidColorBrush GrayColorBrush = new SolidColorBrush(Colors.Gray);

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var paytable = values[0] as PayoutTableItemViewModel;
            if (paytable == null)
            {
                return BlackColorBrush;
            }

            var structureType = values[1] as BLPayoutStructureTypes;
            if (structureType == null)
            {
                return BlackColorBrush;
            }

            // A direct unbox: if the third binding yields anything but a bool, this throws
            // InvalidCastException.
            var hasActiveSeriesOrSngoStage = (bool)values[2];
            var paytableStructureType = paytable.StructureType;

            var needToIndicateDisabledPayoutTable = (paytableStructureType.Equals(structureType.CashProportionalToChips)
                                                     || paytableStructureType.Equals(structureType.TicketsForSurviving))
                                                    && !hasActiveSeriesOrSngoStage;

            return needToIndicateDisabledPayoutTable ? GrayColorBrush : BlackColorBrush;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The converter works one way only; writing back from the target always throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
