/*
 * Carries the same autoplay, limit and double-up options as the Fuga game table settings, but has
 * no minimumPlayTime field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFugaJPTableSettings : TAdditionalGameTableSettings
    {
        public bool autoplay;
        public bool autoplayLossLimit;
        public int[] autoplayMaxNumbers;
        public TDecimal[] autoplayPossibleLossLimits;
        public TDecimal[] autoplayPossibleWinLimits;
        public bool autoplaySingleWinLimit;
        public bool doubleUp;
    }
}
