/*
 * Summary row for one face: its data verification settings and its payment system GUIDs.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutPageSettingsReportRow : TIdentifiableTransportObject
    {
        public TDataVerification? dataVerification;
        public string? face;
        public TGuid[]? paymentSystems;
    }
}
