/*
 * Count of messages for one named source within a day's successes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    public class SmsSourceCounter
    {
        public SmsSourceCounter(string sourceName, int count)
        {
            SourceName = sourceName;
            Count = count;
        }

        public string SourceName { get; }
        
        public int Count { get; }
    }
}
