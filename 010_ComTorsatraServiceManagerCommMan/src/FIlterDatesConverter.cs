/*
 * Rewrites a filter's date fields in place through TimeZoneManager.GetUtc and returns the same
 * instance. Only public fields, read by reflection on the runtime type, are visited; properties
 * and objects nested inside fields are not walked. Calling it twice applies GetUtc twice.
 */
using System;
using System.Reflection;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers 
{
    public static class FilterDatesConverter
    {
        public static TBaseFilter ChangeFilterDateTimesToUtc(TBaseFilter filter)
        {
            return ChangeFilterDateTimesToUtc<TBaseFilter>(filter);
        }

        public static TReportFilter ChangeFilterDateTimesToUtc(TReportFilter filter)
        {
            return ChangeFilterDateTimesToUtc<TReportFilter>(filter);
        }

        private static T ChangeFilterDateTimesToUtc<T>(T filter)
            where T : TBaseTransportObject
        {
            var fields = filter.GetType().GetFields();
            for (var i = 0; i < fields.Length; i++)
            {
                var field = fields[i];
                var value = field.GetValue(filter);
                if (value != null)
                {
                    // Each bound of a TDateRange is converted on its own, a missing bound stays
                    // null, and the range is written back.
                    if (field.FieldType == typeof(TDateRange))
                    {
                        var dateRange = (TDateRange)value;
                        if(dateRange.start.HasValue)
                        {
                            dateRange.start= TimeZoneManager.Instance.GetUtc(dateRange.start.Value);
                        }
                        if (dateRange.end.HasValue)
                        {
                            dateRange.end = TimeZoneManager.Instance.GetUtc(dateRange.end.Value);
                        }
                        field.SetValue(filter, dateRange);

                    }
                    else if (value is DateTime?)
                    {
                        // A null DateTime? boxes to null and was skipped above, so Value is
                        // present here; a plain DateTime field boxes to the same type and is
                        // converted too.
                        var dateTime = (DateTime?)value;
                        field.SetValue(filter, TimeZoneManager.Instance.GetUtc(dateTime.Value));
                    }
                }
            }

            return filter;

        }
    }
}
