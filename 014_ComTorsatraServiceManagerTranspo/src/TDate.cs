namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Date
    /// </summary>
    public class TDate : TBaseTransportObject
    {
        /// <summary>
        ///    Day
        /// </summary>
        public int day;
        /// <summary>
        ///    Month
        /// </summary>
        public int month;
        /// <summary>
        ///    Year
        /// </summary>
        public int year;
    }
}
