/*
 * Wraps the six deferred-payment timing values of a TPromotionDeferredPayment transport, from
 * NEXT_HOUR to FIRST_DAY_OF_NEXT_MONTH, as BLBaseGUID instances in readonly fields. Each property
 * returns its field unchanged, so the class only carries the transport values and calculates no
 * date.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionDeferredPayment
    {
        private readonly BLBaseGUID firstDayOfNextMonth;
        private readonly BLBaseGUID firstWeekdayOfNextMonth;
        private readonly BLBaseGUID nearestWeekday;
        private readonly BLBaseGUID nextDay;
        private readonly BLBaseGUID nextHour;
        private readonly BLBaseGUID weekdayOfNextWeek;
        public BLPromotionDeferredPayment(TPromotionDeferredPayment promotionDeferredPayment)
        {
            // Each upper-case transport member is read once and paired with 0. A null transport
            // throws NullReferenceException on this first read. FIRST_DAY_OF_NEXT_MONTH and
            // FIRST_WEEKDAY_OF_NEXT_MONTH are separate values kept in separate fields.
            this.firstDayOfNextMonth = new BLBaseGUID(0, promotionDeferredPayment.FIRST_DAY_OF_NEXT_MONTH);
            this.firstWeekdayOfNextMonth = new BLBaseGUID(0, promotionDeferredPayment.FIRST_WEEKDAY_OF_NEXT_MONTH);
            this.nearestWeekday = new BLBaseGUID(0, promotionDeferredPayment.NEAREST_WEEKDAY);
            this.nextDay = new BLBaseGUID(0, promotionDeferredPayment.NEXT_DAY);
            this.nextHour = new BLBaseGUID(0, promotionDeferredPayment.NEXT_HOUR);
            this.weekdayOfNextWeek = new BLBaseGUID(0, promotionDeferredPayment.WEEKDAY_OF_NEXT_WEEK);
        }

        public BLBaseGUID FirstDayOfNextMonth { get { return firstDayOfNextMonth; } }
        public BLBaseGUID FirstWeekdayOfNextMonth { get { return firstWeekdayOfNextMonth; } }
        public BLBaseGUID NearestWeekday { get { return nearestWeekday; } }
        public BLBaseGUID NextDay { get { return nextDay; } }
        public BLBaseGUID NextHour { get { return nextHour; } }
        public BLBaseGUID WeekdayOfNextWeek { get { return weekdayOfNextWeek; } }
    }
}
