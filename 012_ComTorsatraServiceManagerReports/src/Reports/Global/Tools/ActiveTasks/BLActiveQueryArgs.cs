/*
 * Holds the three values that identify an active task and copies them into the cancel request
 * transport. The fields are readonly and set only in the constructor, so each CreateTransport call
 * returns a new transport with the same values.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks
{
    class BLActiveQueryArgs : ITransportable<TCancelActiveQueryArgs>
    {
        private readonly string queryId;
        private readonly string serviceId;
        private readonly bool fromOriginator;

        public BLActiveQueryArgs(string queryId, string serviceId, bool fromOriginator)
        {
            this.queryId = queryId;
            this.serviceId = serviceId;
            this.fromOriginator = fromOriginator;
        }

        public TCancelActiveQueryArgs CreateTransport()
        {
            return new TCancelActiveQueryArgs()
            {
                queryId = queryId,
                serviceId = serviceId,
                fromOriginator = fromOriginator
            };
        }
    }
}
