/*
 * Builds a one-line summary of an activity period. It gives "Always active" when every week day
 * and the whole day are covered; otherwise it gives a days part ("Everyday" or "Every" plus the
 * day names), then "; ", then "whole day" or a start–end range in HH:mm.
 */
using System;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
	internal class PromotionActivityPeriodDescription
	{
		#region Instance Variables

		private const string FORMAT = "{0:00}:{1:00}";

		#endregion Instance Variables

		#region Constructor

		public PromotionActivityPeriodDescription(BLPromotionActivityPeriod promotionActivityPeriod)
		{
			this.PromotionActivityPeriod = promotionActivityPeriod;
		}

		#endregion Constructor

		#region Public Properties

		public BLPromotionActivityPeriod PromotionActivityPeriod { get; set; }

		#endregion Public Properties

		#region Instance Methods

		private static string ConvertMilliseconds(TimeSpan timeSpan)
		{
			// Only Hours and Minutes are shown, so seconds are dropped and the days part is
			// ignored; 1.02:05 prints as 02:05.
			return string.Format(FORMAT, timeSpan.Hours, timeSpan.Minutes);
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			TimeSpan startTime = this.PromotionActivityPeriod.StartTime;
			TimeSpan endTime = this.PromotionActivityPeriod.EndTime;
			// This is true only when the period's days match all the keys of the week-day
			// dictionary.
			bool isEveryDatOfWeek = this.PromotionActivityPeriod.WeekDays.AreIdentical(DateTimeConstants.WeekDays.Keys.ToList());
			// A whole day means a start of zero and an end equal to END_OF_DAY, the same value the
			// form uses for a 00:00 end.
			bool isAllDayOfWeek = startTime == TimeSpan.Zero && endTime == DateTimeConstants.END_OF_DAY;

			if (isEveryDatOfWeek && isAllDayOfWeek)
			{
				sb.Append("Always active");
			}
			else
			{
				if (isEveryDatOfWeek)
				{
					sb.Append("Everyday");
				}
				else
				{
					sb.Append("Every ");
					// Each stored key is turned into its dictionary name, in the stored order.
					var weekdays = this.PromotionActivityPeriod.WeekDays.Select(weekDay => DateTimeConstants.WeekDays[weekDay]).ToList();
					sb.Append(StringUtils.GetCommaSeparatedString(weekdays));
				}

				sb.Append("; ");
				if (isAllDayOfWeek)
				{
					sb.Append("whole day");
				}
				else
				{
					// For example, a start of 09:00 and an end of 17:30 give "09:00 - 17:30".
					sb.Append(ConvertMilliseconds(startTime));
					sb.Append(" - ");
					sb.Append(ConvertMilliseconds(endTime));
				}
			}

			return sb.ToString();
		}

		#endregion Instance Methods
	}
}
