/*
 * Comp points level: localized name and description, picture as bytes or url, priority, default
 * and manual flags, and nested benefits, expirations and requirements.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsLevel : TIdentifiableTransportObject
    {
        public TCompPointsLevelBenefits benefits;
        /// <summary>
        /// The @ prefix lets the keyword default serve as a field name.
        /// </summary>
        public bool @default;
        public TLocalizedString[] description;
        public TCompPointsLevelExpirations expirations;
        public bool manual;
        public TLocalizedString[] name;
        public byte[] pictureBytes;
        public string pictureUrl;
        public int priority;
        public TCompPointsLevelRequirements requirements;
    }
}
