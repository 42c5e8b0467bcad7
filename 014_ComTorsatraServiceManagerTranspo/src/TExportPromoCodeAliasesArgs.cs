/*
 * Arguments for exporting one promo code's aliases, with separate flags for active and used ones.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExportPromoCodeAliasesArgs : TBaseTransportObject
    {
        public bool exportActive;
        public bool exportUsed;
        public TGuid promoCodeGuid;
    }
}
