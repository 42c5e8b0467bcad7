/*
 * Concrete filter with no criteria of its own, usable for naming, paging and serialization but not
 * for building a transport object.
 */
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.BizLogic {
    /// <summary>
    /// Пустой фильтр
    /// </summary>
    [Serializable]
    public sealed class BLEmptyFilter : BLBaseFilter {
        /// <summary>
        /// Конструктор
        /// </summary>
        public BLEmptyFilter() {
        }

        public BLEmptyFilter(IServer server)
            : base(server) {
        }

        public BLEmptyFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) {
        }

        /// <summary>
        /// Always throws, and the message includes the filter name through ToString.
        /// </summary>
        public override object GetTransport() {
            throw new NotImplementedException("Filter method get transport not realized: " + ToString());
        }
    }
}
