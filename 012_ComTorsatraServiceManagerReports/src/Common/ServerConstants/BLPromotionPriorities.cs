/*
 * Holds the IMPORTANT and REGULAR promotion-priority values of a TPromotionPriorities transport as
 * BLBaseGUID instances in readonly fields. Each is built with 0 as the first argument and returned
 * by a get-only property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionPriorities
    {
        private readonly BLBaseGUID	important;
        private readonly BLBaseGUID regular;
        public BLPromotionPriorities(TPromotionPriorities promotionPriorities)
        {
            this.important = new BLBaseGUID(0, promotionPriorities.IMPORTANT);
            this.regular = new BLBaseGUID(0, promotionPriorities.REGULAR);

        }
        public BLBaseGUID Important { get { return important; }}
        public BLBaseGUID Regular { get { return regular; } }
        }
}
