using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Base class for schedule transport objects
    /// </summary>
    public class TBaseSchedule : TBaseTransportObject
    {
        /// <summary>
        ///    Starts count
        /// </summary>
        public int startsCount;
        /// <summary>
        ///    Timezone
        /// </summary>
        public TTimezone timezone;
        /// <summary>
        ///    Type
        /// </summary>
        public TGuid type;
    }
}
