/*
 * Schedule with nullable start and end dates and an array of TPromotionActivityPeriod windows.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromotionSchedule : TBaseTransportObject
	{
		public TPromotionActivityPeriod[] activityPeriods;
		public DateTime?                  endDate;
		public DateTime?                  startDate;
	}
}
