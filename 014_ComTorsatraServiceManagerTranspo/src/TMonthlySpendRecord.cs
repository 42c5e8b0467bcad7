/*
 * One player's monthly spend, actual and estimated, with face, login and a short id that can be
 * null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMonthlySpendRecord : TIdentifiableTransportObject
    {
        public TMoney actualMonthlySpend;
        public TMoney estimatedMonthlySpend;
        public string face;
        public TGuid playerGuid;
        public string playerLogin;
        public int? shortId;
    }
}
