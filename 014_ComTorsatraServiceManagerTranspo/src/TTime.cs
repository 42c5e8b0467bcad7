namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Time
    /// </summary>
    public class TTime : TBaseTransportObject
    {
        /// <summary>
        ///    Hour
        /// </summary>
        public int hour;
        /// <summary>
        ///    Minute
        /// </summary>
        public int minute;
    }
}
