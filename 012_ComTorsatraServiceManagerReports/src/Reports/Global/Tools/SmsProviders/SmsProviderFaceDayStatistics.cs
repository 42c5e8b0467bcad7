/*
 * Sending counts of one face for one day: successes split by source, plus a single failure total.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    public class SmsProviderFaceDayStatistics
    {
        public SmsProviderFaceDayStatistics(DateTime dayStarted, IReadOnlyList<SmsSourceCounter> successes, int failures)
        {
            DayStarted = dayStarted;
            Successes = successes;
            Failures = failures;
        }

        public DateTime DayStarted { get; }
        
        public IReadOnlyList<SmsSourceCounter> Successes { get; }
        
        public int Failures { get; }
    }
}
