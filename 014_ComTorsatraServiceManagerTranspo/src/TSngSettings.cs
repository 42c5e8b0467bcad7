namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    SitAndGo properties holder
    /// </summary>
    public class TSngSettings : TBaseTransportObject
    {
        /// <summary>
        ///    SitAndGo properties holder
        /// </summary>
        public int maxRegistering;
        /// <summary>
        ///    SitAndGo properties holder
        /// </summary>
        public int minRegistering;
    }
}
