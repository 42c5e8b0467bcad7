/*
 * Extension and static helpers that turn transport types into business values. Nullable DateTime,
 * TDate and TDateTime become DateTime, TGuid becomes BLBaseGUID, and a nullable decimal becomes
 * decimal. Most missing inputs map to a fixed default such as DateTime.MinValue, 0 or null instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public static class TLConverterBase
    {
        public static DateTime GetDateTime(this DateTime? transDate)
        {
            if (!transDate.HasValue)
                return DateTime.MinValue;
            // Rebuilding from Ticks keeps the instant but sets Kind to Unspecified.
            return new DateTime(transDate.Value.Ticks);
        }

        public static DateTime? GetDateTimeNullable(DateTime? transDate)
        {
            // MinValue counts as absent, so GetDateTime's default for null maps back to null here.
            if (transDate == null || transDate.Value == DateTime.MinValue)
                return null;
            return GetDateTime(transDate);
        }

        public static DateTime GetDateTime(this TDate date)
        {
            if (date == null)
                return DateTime.MinValue;
            // The result is midnight of that date, with no time part.
            return new DateTime(date.year, date.month, date.day);
        }

        public static DateTime GetDateTime(this TDateTime dateTime)
        {
            if (dateTime == null)
                return DateTime.MinValue;
            // Parsed with the invariant culture and adjusted to UTC, so "12:00+02:00" comes back
            // as 10:00 with Kind Utc.
            return DateTime.Parse(dateTime.value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        }

        public static ICollection<DateTime> GetDateTimeList(TDateTime[] transport)
        {
            if (transport == null)
                return null;
            // A null array gives null, while each null element becomes DateTime.MinValue.
            return transport.Select(GetDateTime).ToList();
        }

        public static BLBaseGUID GetBaseGUID(this TGuid guid)
        {
            if (guid == null)
                return null;
            return new BLBaseGUID(guid);
        }

        public static BLBaseGUID GetNoEmptyBaseGUID(TGuid tGuid)
        {
            var blGuid = GetBaseGUID(tGuid);
            // Both a null TGuid and the empty GUID map to null.
            if (blGuid == null || blGuid.Equals(BLBaseGUID.EmptyGuid))
                return null;
            return blGuid;
        }

        public static decimal GetDecimal(this decimal? tDecimal)
        {
            if (tDecimal == null)
                return 0;
            return tDecimal.Value;
        }

        public static List<BLBaseGUID> GetGUIDsList(this TGuid[] tGuids)
        {
            // Null and zero-length arrays both give null rather than an empty list.
            if (tGuids == null || tGuids.Length == 0)
                return null;
            var result = new List<BLBaseGUID>(tGuids.Length);
            foreach (var tGuid in tGuids)
                result.Add(new BLBaseGUID(tGuid));
            return result;
        }
    }
}
