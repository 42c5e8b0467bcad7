/*
 * Converts the initiator filters chosen in a report into the TInitiatorFilter array sent over the
 * transport layer. Each filter's Id and Type are passed through TLConverter.PrepareGuid.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.Transport
{
    public static class InitiatorFiltersTransportConverter
    {
        public static TInitiatorFilter[] ConvertToTransport(this InitiatorFilters initiatorFilters)
        {
            // A null container, a null list or an empty list all give null rather than an empty
            // array.
            if (initiatorFilters?.Initiators == null || !initiatorFilters.Initiators.Any())
                return null;

            // The method group resolves to the private single-item overload below.
            return initiatorFilters.Initiators.Select(ConvertToTransport).ToArray();
        }

        private static TInitiatorFilter ConvertToTransport(this InitiatorFilter initiatorFilter)
        {
            return new TInitiatorFilter
            {
                id = TLConverter.PrepareGuid(initiatorFilter.Id),
                type = TLConverter.PrepareGuid(initiatorFilter.Type)
            };
        }
    }
}
