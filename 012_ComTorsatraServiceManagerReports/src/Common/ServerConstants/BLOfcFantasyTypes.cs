/*
 * Holds the three OFC fantasy type identifiers as BLGuid values (an alias for BLBaseGUID), copied
 * from the transport object once in the constructor.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLOfcFantasyTypes
    {
        /// <summary>
        /// These are readonly backing fields and the properties below only return them, so the
        /// values stay fixed for the life of the object.
        /// </summary>
        private readonly BLGuid classic;
        private readonly BLGuid none;
        private readonly BLGuid unlimited;

        public BLOfcFantasyTypes(TOfcFantasyTypes transport)
        {
            this.classic = new BLGuid(0, transport.classic);
            this.none = new BLGuid(0, transport.none);
            this.unlimited = new BLGuid(0, transport.unlimited);
        }

        public BLGuid Classic { get { return this.classic; } }

        public BLGuid None { get { return this.none; } }

        public BLGuid Unlimited { get { return this.unlimited; } }
    }
}
