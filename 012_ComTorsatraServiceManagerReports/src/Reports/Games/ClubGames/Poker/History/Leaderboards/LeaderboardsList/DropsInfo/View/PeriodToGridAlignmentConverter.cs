/*
 * Picks the chart grid alignment from a set of bound dates. It takes the span between the earliest
 * and latest value and returns Hour for up to one day, Day for up to 31 days, and Month beyond
 * that. Any failure, such as a value that is not a DateTime or an empty array for Min, falls back
 * to Hour.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Charts;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View {
  internal class PeriodToGridAlignmentConverter : IMultiValueConverter {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
      try {
        var dateTimes = values.Cast<DateTime>().ToArray();
        var startDateTime = dateTimes.Min();
        var finishDateTime = dateTimes.Max();
        var period = finishDateTime - startDateTime;
        if (period <= TimeSpan.FromDays(1)) {
          return DateTimeGridAlignment.Hour;
        }
        if (period <= TimeSpan.FromDays(31)) {
          return DateTimeGridAlignment.Day;
        }
        return DateTimeGridAlignment.Month;
      }
      catch (Exception) {
        return DateTimeGridAlignment.Hour;
      }
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
      throw new NotImplementedException();
    }
  }
}
