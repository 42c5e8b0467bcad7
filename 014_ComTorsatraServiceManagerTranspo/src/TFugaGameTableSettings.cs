/*
 * Sets Fuga game table options: autoplay with its allowed maximum counts, possible win and loss
 * limits and the switches for them, plus double-up and a minimum play time.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFugaGameTableSettings : TAdditionalGameTableSettings
    {
        public bool autoplay;
        public bool autoplayLossLimit;
        public int[] autoplayMaxNumbers;
        public TDecimal[] autoplayPossibleLossLimits;
        public TDecimal[] autoplayPossibleWinLimits;
        public bool autoplaySingleWinLimit;
        public bool doubleUp;
        public int minimumPlayTime;
    }
}
