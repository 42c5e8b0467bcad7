/*
 * Summary row for one face, listing its payment system GUIDs.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositPageSettingsReportRow : TIdentifiableTransportObject
    {
        public string? face;
        public TGuid[]? paymentSystems;
    }
}
