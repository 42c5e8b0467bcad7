using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Object identified by the server's synthetic id and sent back to the server: subclasses fill
    /// the transport in ConverToTransport and the synId is set on it afterwards.
    /// </summary>
    public abstract class BLBaseSynIdLogicTransportable<T> : ITransportable, ITransportable<T>
        where T : TSynIdTransportObject
    {
        protected BLBaseSynIdLogicTransportable(T transport)
        {
            SynId = transport.synId;
        }

        public string SynId { get; }

        protected abstract T ConverToTransport();

        public T CreateTransport()
        {
            return (T)GetTransport();
        }

        public virtual object GetTransport()
        {
            T transport = ConverToTransport();
            transport.synId = SynId;
            return transport;
        }
    }
}
