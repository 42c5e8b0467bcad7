/*
 * Holds the day, hour, month and week recurrence codes from a TPromotionRecurrence transport
 * object as BLBaseGUID values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromotionRecurrence
    {
        /// <summary>
        /// Seeds all four values from the transport object, and a null argument throws when DAY is
        /// read.
        /// </summary>
        public BLPromotionRecurrence(TPromotionRecurrence promotionRecurrence)
        {
            day = new BLBaseGUID(0, promotionRecurrence.DAY);
            hour = new BLBaseGUID(0, promotionRecurrence.HOUR);
            month = new BLBaseGUID(0, promotionRecurrence.MONTH);
            week = new BLBaseGUID(0, promotionRecurrence.WEEK);
        }

        /// <summary>
        /// Unlike most neighbouring constant classes, these fields are not readonly and every
        /// property has a setter. Any holder of the instance can therefore replace a recurrence
        /// value after construction.
        /// </summary>
        private BLBaseGUID day;

        public BLBaseGUID Day
        {
            get => day;
            set => day = value;
        }

        private BLBaseGUID hour;

        public BLBaseGUID Hour
        {
            get => hour;
            set => hour = value;
        }

        private BLBaseGUID month;

        public BLBaseGUID Month
        {
            get => month;
            set => month = value;
        }

        private BLBaseGUID week;

        public BLBaseGUID Week
        {
            get => week;
            set => week = value;
        }
    }
}
