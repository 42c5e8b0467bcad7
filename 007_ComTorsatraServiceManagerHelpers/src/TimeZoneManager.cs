/*
 * Holds one application-wide time offset, read from TimeZoneConfig on first access, and uses it to
 * convert between UTC and "local" times and to build a display label such as "UTC+5:30". Local
 * time here is UTC shifted by this configured offset, not the machine's time zone. Setting Offset
 * refreshes the cached label, raises OnTimeOffsetChanged, then saves the value. Load and save
 * failures are logged as warnings and never thrown.
 */
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Logging;
using System;

namespace Com.Torsatra.ServiceManager.Helpers
{
    public class TimeZoneManager
    {
        private static TimeZoneManager _instance;
        private static readonly object _mutex = new Object();

        public event EventHandler OnTimeOffsetChanged;

        private TimeSpan offset;
        private String offsetString = String.Empty;

        private TimeZoneManager()
        {
            try
            {
                this.offset = TimeZoneConfig.Instance.TimeOffset;
            }
            catch (Exception e)
            {
                // The offset keeps its default of TimeSpan.Zero, so OffsetString becomes "UTC".
                Logger.Instance.GetLog(AppConstants.LogName_Main).warning("Unable to load Time Offset. Time Offset set to '00:00'.", e);
            }
            UpdateOffsetString();
        }

        public static TimeZoneManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_mutex)
                    {
                        if (_instance == null)
                        {
                            _instance = new TimeZoneManager();
                        }
                    }
                }
                return _instance;
            }
        }

        public TimeSpan Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
                UpdateOffsetString();
                // Handlers run before the save, so they see the new value even when saving then
                // fails.
                if (OnTimeOffsetChanged != null)
                {
                    OnTimeOffsetChanged.Invoke(this, EventArgs.Empty);
                }
                try
                {
                    TimeZoneConfig.Instance.TimeOffset = offset;
                    ((BaseChangeableConfig)TimeZoneConfig.Instance).Save();
                }
                catch (Exception e)
                {
                    Logger.Instance.GetLog(AppConstants.LogName_Main).warning("Unable to save TimeOffset.", e);
                }
            }
        }

        public String OffsetString
        {
            get
            {
                return offsetString;
            }
        }

        private void UpdateOffsetString()
        {
            offsetString = FormatOffset(this.offset);
        }

        public static String FormatOffset(TimeSpan offset)
        {
            // The sign comes from Ticks because Hours is 0 for sub-hour offsets. For example, 5:30
            // gives "UTC+5:30", -3:00 has zero minutes and gives "UTC-3", and -0:30 gives
            // "UTC-0:30".
            if (offset == TimeSpan.Zero)
            {
                return "UTC";
            }
            int minutes = Math.Abs(offset.Minutes);
            return String.Format(minutes > 0 ? "UTC{0}{1}:{2,2:D2}" : "UTC{0}{1}", (offset.Ticks >= 0) ? "+" : "-", Math.Abs(offset.Hours), minutes);
        }

        public DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }

        public DateTime GetLocalNow()
        {
            return DateTime.UtcNow.Add(offset);
        }

        public DateTime GetUtcToday()
        {
            var dateTime = DateTime.UtcNow;
            return dateTime.Date;
        }

        /// <summary>
        /// The date is taken after shifting, so near midnight it can differ from the UTC date:
        /// 23:30 UTC with a +1:00 offset gives the next day.
        /// </summary>
        public DateTime GetLocalToday()
        {
            var utcNow = DateTime.UtcNow;
            utcNow = utcNow.Add(this.offset);
            return utcNow.Date;
        }

        public DateTime GetUtc(DateTime dt)
        {
            // The extreme values are passed through unchanged because shifting them could overflow
            // the DateTime range and throw.
            if (dt == DateTime.MinValue || dt == DateTime.MaxValue)
            {
                return dt;
            }
            // The copy made from Ticks has Kind Unspecified. Subtracting the offset turns local
            // 12:00 with a +2:00 offset into 10:00 UTC.
            return new DateTime(dt.Ticks).Add(offset.Negate());
        }

        public DateTime GetLocal(DateTime dt)
        {
            if (dt == DateTime.MinValue || dt == DateTime.MaxValue)
            {
                return dt;
            }
            return new DateTime(dt.Ticks).Add(offset);
        }

        public DateTime? GetLocal(DateTime? dateTime)
        {
            // Null stays null; otherwise the value is shifted like the non-nullable overload.
            return dateTime == null ? new Nullable<DateTime>() : new Nullable<DateTime>(GetLocal(dateTime.Value));
        }
    }
}
