/*
 * Remote activity source that adds a game bonus name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBonusRemoteActivitySource : TRemoteActivitySource
    {
        public string name;
    }
}
