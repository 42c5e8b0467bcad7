/*
 * Holds one activity period: a start and end time of day plus the week-day keys it applies to. It
 * converts from and to the transport form, which stores both times as whole milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
	internal class BLPromotionActivityPeriod : ITransportable<TPromotionActivityPeriod>
	{
		#region Instance Variables

		private TimeSpan endTime;
		private TimeSpan startTime;

		#endregion Instance Variables

		#region Constructor

		public BLPromotionActivityPeriod()
		{
			this.WeekDays = new List<int>();
		}

		public BLPromotionActivityPeriod(TPromotionActivityPeriod promotionActivityPeriod)
		{
			// Milliseconds become a TimeSpan; for example, 34200000 becomes 09:30.
			this.startTime = TimeSpan.FromMilliseconds(promotionActivityPeriod.startTime);
			this.endTime = TimeSpan.FromMilliseconds(promotionActivityPeriod.endTime);
			// A null day array from the transport becomes an empty list, so WeekDays is a copy and
			// never null here.
			this.WeekDays = promotionActivityPeriod.weekDays?.ToList() ?? new List<int>();
		}

		#endregion Constructor

		#region Public Properties

		public TimeSpan EndTime
		{
			get { return this.endTime; }
			set { this.endTime = value; }
		}
		public TimeSpan StartTime
		{
			get { return this.startTime; }
			set { this.startTime = value; }
		}
		public IReadOnlyList<int> WeekDays { get; set; }

		#endregion Public Properties

		#region ITransportable Members

		public TPromotionActivityPeriod CreateTransport()
		{
			// TotalMilliseconds is rounded to an int, so 09:30 goes back out as 34200000; the days
			// are copied to a new array.
			return new TPromotionActivityPeriod
			{
				startTime = Convert.ToInt32(this.startTime.TotalMilliseconds),
				endTime = Convert.ToInt32(this.endTime.TotalMilliseconds),
				weekDays = WeekDays.ToArray()
			};
		}

		#endregion ITransportable Members

	}
}
