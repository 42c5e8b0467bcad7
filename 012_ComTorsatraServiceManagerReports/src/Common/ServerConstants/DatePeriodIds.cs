/*
 * Wraps the nine date period ids of a TDatePeriods transport object as BLBaseGUID values in
 * get-only properties set once by the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class DatePeriodIds
    {
        public DatePeriodIds(TDatePeriods transport)
        {
            // The transport fields here are lower camel case, so each property is the field name
            // with its first letter capitalised, for example monthOf31Days becomes MonthOf31Days.
            // The assignments do not depend on each other, and their alphabetical order carries no
            // meaning.
            Daily = new BLBaseGUID(0, transport.daily);
            Era = new BLBaseGUID(0, transport.era);
            Hourly = new BLBaseGUID(0, transport.hourly);
            Minutely = new BLBaseGUID(0, transport.minutely);
            MonthOf31Days = new BLBaseGUID(0, transport.monthOf31Days);
            Monthly = new BLBaseGUID(0, transport.monthly);
            Quarterly = new BLBaseGUID(0, transport.quarterly);
            Weekly = new BLBaseGUID(0, transport.weekly);
            Yearly = new BLBaseGUID(0, transport.yearly);
        }

        public BLBaseGUID Daily { get; }

        public BLBaseGUID Era { get; }

        public BLBaseGUID Hourly { get; }

        public BLBaseGUID Minutely { get; }

        public BLBaseGUID MonthOf31Days { get; }

        public BLBaseGUID Monthly { get; }

        public BLBaseGUID Quarterly { get; }

        public BLBaseGUID Weekly { get; }

        public BLBaseGUID Yearly { get; }
    }
}
