using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Identifiable object that is sent back to the server: subclasses fill the transport in
    /// ConverToTransport and the guid is set on it afterwards.
    /// </summary>
    public abstract class BLBaseLogicTransportable<T> : BLBaseIdentifiableObject<T>, ITransportable, ITransportable<T>
        where T : TIdentifiableTransportObject
    {
        protected BLBaseLogicTransportable()
        {
        }

        protected BLBaseLogicTransportable(BLBaseGUID guid)
            : base(guid)
        {
        }

        protected BLBaseLogicTransportable(T transport)
            : base(transport)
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
        public virtual object GetTransport()
        {
            T transport = this.ConverToTransport();
            transport.guid = TLConverter.PrepareGuid(this.Guid);
            return transport;
        }
    }
}
