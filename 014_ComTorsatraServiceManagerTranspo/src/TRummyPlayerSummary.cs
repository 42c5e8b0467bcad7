/*
 * Per-player money totals (fee, stake and win) together with a nickname.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyPlayerSummary: TBaseTransportObject
    {
        public TMoney fee;
        public string nickname;
        public TMoney stake;
        public TMoney win;
    }
}
