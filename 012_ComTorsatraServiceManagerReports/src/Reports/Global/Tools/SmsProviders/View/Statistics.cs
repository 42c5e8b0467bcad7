/*
 * Chart data for the SMS views: a named series of counts, one per date.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View
{
    public class Statistics
    {
        public Statistics(string name, IEnumerable<CountPerDate> counts)
        {
            Name = name;
            // ToList runs the incoming query once, so the deferred Select chains built in
            // SmsProviderFaceViewModel are not run again on each read.
            Counts = counts.ToList();
        }

        public string Name { get; }

        public IReadOnlyList<CountPerDate> Counts { get; }
    }

    public class CountPerDate
    {
        public CountPerDate(System.DateTime date, int count)
        {
            Date = date;
            Count = count;
        }

        public System.DateTime Date { get; }

        public int Count { get; }
    }
}
