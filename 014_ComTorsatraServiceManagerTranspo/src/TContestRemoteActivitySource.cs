/*
 * Remote activity source that adds a contest name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TContestRemoteActivitySource : TRemoteActivitySource
    {
        public string contestName;
    }
}
