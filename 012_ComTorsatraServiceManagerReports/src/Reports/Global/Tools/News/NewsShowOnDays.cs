/*
 * Holds the week days on which a news item is shown and its from and to times; week days may not
 * be null.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic.WeekDay;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  public class NewsShowOnDays
  {
    private WeekDays weekDays;

    public NewsShowOnDays(WeekDays weekDays, TimeSpan fromTime, TimeSpan toTime)
    {
      WeekDays = weekDays;
      SetTime(fromTime, toTime);
    }

    public WeekDays WeekDays
    {
      get => weekDays;
      set => weekDays = value ?? throw new ArgumentNullException(nameof(WeekDays));
    }

    public TimeSpan FromTime { get; private set; }

    public TimeSpan ToTime { get; private set; }

    /// <summary>
    /// Stores both times as given; no order between them is enforced here.
    /// </summary>
    public void SetTime(TimeSpan fromTime, TimeSpan toTime)
    {
      FromTime = fromTime;
      ToTime = toTime;
    }
  }
}
