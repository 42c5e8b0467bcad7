/*
 * Wraps a report DateTime with a Planned flag, which NewsReportPropertiesDescriptor draws in gray.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class PlannedDateTime : ReportValue<DateTime>
  {
    public PlannedDateTime(DateTime dateTime, bool planned) : base(dateTime)
    {
      Planned = planned;
    }

    public bool Planned { get; }
  }
}
