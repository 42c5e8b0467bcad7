/*
 * Configures the news list report so publish and archive dates show as local short date-time text,
 * grayed when only planned.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class NewsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLNewsListItem>
  {
    public override void Configure()
    {
      WithProperty(news => news.PublishDate)
        .HasValueFormatter(FormatPlannedDate)
        .HasColorFormatter(FormatPlannedDateColor);
      WithProperty(news => news.DisplayArchiveDate)
        .HasValueFormatter(FormatPlannedDate)
        .HasColorFormatter(FormatPlannedDateColor);
    }

    private static string FormatPlannedDate(PlannedDateTime plannedDateTime)
    {
      // The "g" pattern is the current culture's short date plus short time, without seconds.
      return GetLocalDateTime(plannedDateTime.Value).ToString("g");
    }

    private static Color? FormatPlannedDateColor(PlannedDateTime plannedDateTime)
    {
      // Null means no color override for dates that are not planned.
      return plannedDateTime.Planned ? Color.Gray : default(Color?);
    }
  }
}
