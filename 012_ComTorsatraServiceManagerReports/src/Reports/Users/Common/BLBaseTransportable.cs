using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Object that is only sent to the server: subclasses build its transport in CreateTransport.
    /// </summary>
    public abstract class BLBaseTransportable<T> : ITransportable, ITransportable<T>
        where T : TBaseTransportObject
    {
        public abstract T CreateTransport();

        public object GetTransport()
        {
            return CreateTransport();
        }
    }
}
