namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// An SMS provider with its settings for each face and its statistics.
    /// </summary>
    public class TSmsProvider
        : TIdentifiableTransportObject
    {
        /// <summary>
        /// Config enum. Contains possible values of properties
        /// </summary>
        public TSmsProviderPropertyEnum[] enumConfig;

        public TSmsProviderFaceConfig[] facesConfigs;

        public TSmsProviderFaceStatistics[] facesStatistics;

        /// <summary>
        /// Type of provider. Provider common properties are stored in dictionary with keys:
        /// SMS_PROVIDER_NAME, SMS_PROVIDER_DESCRIPTION_SHORT
        /// </summary>
        public TGuid type;
    }
}
