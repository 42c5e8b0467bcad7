/*
 * Wallet and period report filter that adds a nullable enabled flag and remote game ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteGamesFilter : TWalletsRepPeriodFilter
    {
        public bool? enabled;
        public TGuid[] remoteGameIds;
    }
}
