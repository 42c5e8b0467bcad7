/*
 * Timing of a notification: a schedule type, a list of times and a start/end date range. It
 * converts to and from the transport form. The server's schedule-type id table is kept from
 * construction so CreateTransport can turn the enum back into a GUID. A new schedule defaults to
 * Immediately with no times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class BLPlayerNotificationSchedule : ITransportable<TPlayerNotificationSchedule>
	{
		/// <summary>
		/// Both conversion directions need this table, so it is stored instead of being looked up
		/// again.
		/// </summary>
		private readonly BLPlayerNotificationScheduleType playerNotificationScheduleTypeIds;

		public BLPlayerNotificationSchedule(BLPlayerNotificationScheduleType playerNotificationScheduleTypeIds)
		{
			this.playerNotificationScheduleTypeIds = playerNotificationScheduleTypeIds;

			Type = PlayerNotificationScheduleType.Immediately;
			// StartDate and EndDate are not set here, so they hold default(DateTime) until
			// assigned.
			Times = new List<TimeSpan>();
		}

		public BLPlayerNotificationSchedule(TPlayerNotificationSchedule transport, BLPlayerNotificationScheduleType playerNotificationScheduleTypeIds)
		{
			this.playerNotificationScheduleTypeIds = playerNotificationScheduleTypeIds;

		    Type =
		        new PlayerNotificationScheduleTypeEnumConverter(playerNotificationScheduleTypeIds).CreateEnum(
		            TLConverterBase.GetBaseGUID(transport.scheduleType));
		    // A null transport list becomes an empty list, so Times is never null after this
		    // constructor.
		    Times = transport.times?.Select(milliseconds => TLConverter.GetTimeSpan(milliseconds)).ToList() ?? new List<TimeSpan>();
			StartDate = TLConverterBase.GetDateTime(transport.startDate);
		    EndDate = TLConverterBase.GetDateTime(transport.endDate);
		}

	    public PlayerNotificationScheduleType Type { get; set; }
        public IReadOnlyList<TimeSpan> Times { get; set; }
	    public DateTime StartDate { get; set; }
	    public DateTime EndDate { get; set; }

        /// <summary>
        /// Times go out as whole milliseconds, so 1 h 30 min becomes 5,400,000 and any fraction of
        /// a millisecond is cut off by the int cast.
        /// </summary>
        public TPlayerNotificationSchedule CreateTransport()
		{
			return new TPlayerNotificationSchedule
			{
				scheduleType = TLConverter.PrepareGuid(new PlayerNotificationScheduleTypeEnumConverter(playerNotificationScheduleTypeIds).CreateId(Type)),
				times = Times.Select(timeSpan => (int)timeSpan.TotalMilliseconds).ToArray(),
				startDate = TLConverter.PrepareDateTime(StartDate),
                endDate = TLConverter.PrepareDateTime(EndDate)
			};
		}
	}
}
