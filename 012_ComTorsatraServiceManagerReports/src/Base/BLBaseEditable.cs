using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Server object that is edited and sent back: subclasses fill the transport in
    /// ConverToTransport and the guid is set on it afterwards.
    /// </summary>
    public abstract class BLBaseEditable<T> : BLBaseSMObject, ITransportable, ITransportable<T>
        where T : TIdentifiableTransportObject
    {
        protected BLBaseEditable(IServer server)
            : base(server)
        {
        }

        protected BLBaseEditable(T transport, IServer server)
            : base(transport, server)
        {
        }

        protected abstract T ConverToTransport();

        public T CreateTransport()
        {
            return (T)this.GetTransport();
        }

        /// <summary>
        /// The guid is set after ConverToTransport returns. Any guid the override assigns is
        /// overwritten.
        /// </summary>
        public object GetTransport()
        {
            T transport = this.ConverToTransport();
            transport.guid = TLConverter.PrepareGuid(this.Guid);
            return transport;
        }
    }
}
