/*
 * Statistics of one provider face: its daily counters and its recorded send errors, both held as
 * read-only lists filled by the transport converter.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    public class SmsProviderFaceStatistics
    {
        public SmsProviderFaceStatistics(string face, IReadOnlyList<SmsProviderFaceDayStatistics> dayStatistics, IReadOnlyList<SmsProviderError> errors)
        {
            Face = face;
            DayStatistics = dayStatistics;
            Errors = errors;
        }

        public string Face { get; }

        public IReadOnlyList<SmsProviderFaceDayStatistics> DayStatistics { get; }
        
        public IReadOnlyList<SmsProviderError> Errors { get; }
    }
}
