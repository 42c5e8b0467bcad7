/*
 * One settings group tied to a walletType, with autoplay parameters, a doubleUp flag and two int
 * settings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetCasinoGameSettingsParameterGroup : TBaseTransportObject
    {
        public TCasinoAutoplayParameters autoplayParameters;
        public bool doubleUp;
        public int minimumReelSpinTime;
        public int payoutPercent;
        public TGuid walletType;
    }
}
