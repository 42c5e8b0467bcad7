/*
 * Holds one wallet type's casino options: autoplay parameters and payout percent, plus a nullable
 * double-up switch and a nullable minimum reel spin time.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoGameSettingsParameterGroup : TBaseTransportObject
    {
        public TCasinoAutoplayParameters autoplay;
        public bool? doubleUp;
        public int? minimumReelSpinTime;
        public TCasinoPayoutPercent payoutPercent;
        public TGuid walletType;
    }
}
