/*
 * Converts the four payment means property category identifiers from the transport object into
 * get-only BLBaseGUID properties fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPaymentMeansPropertyCategories
    {
        public BLPaymentMeansPropertyCategories(TPaymentMeansPropertyCategory propertyCategory)
        {
            // The assignments here follow a different order from the property declarations below.
            // This has no effect, since each property is set independently.
            Major = new BLBaseGUID(0, propertyCategory.MAJOR);
            Minor = new BLBaseGUID(0, propertyCategory.MINOR);
            PmNumber = new BLBaseGUID(0, propertyCategory.PM_NUMBER);
            SecureId = new BLBaseGUID(0, propertyCategory.SECURE_ID);
        }

        public BLBaseGUID SecureId { get; }

        public BLBaseGUID PmNumber { get; }

        public BLBaseGUID Minor { get; }

        public BLBaseGUID Major { get; }
    }
}
