/*
 * Base for dictionary-service request arguments: a subclass supplies the empty transport object,
 * and CreateTransport fills in the GUID filter, turning a null or empty collection into a null
 * array.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    public abstract class BLBaseEntityItemArgs<T> : IDictionaryServiceTransportable where T:TEntityItemArgs
    {
        /// <summary>
        /// Held by reference and converted on each CreateTransport call, so changes to the
        /// collection after construction show up in later transports; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private readonly ICollection<BLBaseGUID> guids;

        protected BLBaseEntityItemArgs()
        {
        }

        protected BLBaseEntityItemArgs(ICollection<BLBaseGUID> guids)
        {
            this.guids = guids;
        }

        private static TGuid[] PrepareGUIDArray(ICollection<BLBaseGUID> guids)
        {
            if (guids == null || guids.Count == 0)
            {
                return null;
            }
            return guids.ConvertBLGUIDArray();
        }

        protected abstract T CreateConcreteTransport();

        public T CreateTransport()
        {
            var transport = CreateConcreteTransport();

            transport.guids = PrepareGUIDArray(guids);

            return transport;
        }

        TEntityItemArgs IDictionaryServiceTransportable.CreateTransport()
        {
            return CreateTransport();
        }
    }
}
