/*
 * Turns a TInitiatorListItem received from the transport layer into a domain InitiatorListItem,
 * exposed through Value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.Transport
{
    internal class InitiatorListItemTransportConverter
    {
        /// <summary>
        /// Being protected, this constructor can only be reached from a derived type.
        /// </summary>
        protected InitiatorListItemTransportConverter(TInitiatorListItem initiatorListItem, IServer server)
        {
            Value = Create(initiatorListItem);
        }

        public InitiatorListItem Value { get; }

        /// <summary>
        /// The guid and type fields are converted with TLConverterBase.GetBaseGUID. The name,
        /// fullName and face fields are copied across as they are.
        /// </summary>
        private static InitiatorListItem Create(TInitiatorListItem initiatorListItem)
        {
            return new InitiatorListItem(
                TLConverterBase.GetBaseGUID(initiatorListItem.guid),
                TLConverterBase.GetBaseGUID(initiatorListItem.type),
                initiatorListItem.name,
                initiatorListItem.fullName,
                initiatorListItem.face);
        }
    }
}
