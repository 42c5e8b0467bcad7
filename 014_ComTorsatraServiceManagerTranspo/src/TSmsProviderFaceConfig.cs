namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// A provider's settings for one face.
    /// </summary>
    public class TSmsProviderFaceConfig
        : TBaseTransportObject
    {
        /// <summary>
        /// Is provider enabled for a face
        /// </summary>
        public bool enabled;

        public string face;

        /// <summary>
        /// Properties for providers. Properties with definite name should be defined depending on provider
        /// type and enum defined in TSmsProvider
        /// </summary>
        public TSmsProviderProperty[] properties;
    }
}
