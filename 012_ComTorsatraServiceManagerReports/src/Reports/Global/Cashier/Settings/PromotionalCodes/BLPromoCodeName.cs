/*
 * Keeps only the name of a promo-code transport record on top of the identifiable base, and uses
 * that name as the object's text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class BLPromoCodeName : BLBaseIdentifiableObject<TPromoCodeListItem>
    {
        readonly string name;

        protected BLPromoCodeName(TPromoCodeListItem transport, IServer server) : base(transport)
        {
            name = transport.name;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Returns the stored name, so lists that show this object display the code name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
