/*
 * Filter for clan adjustments by amount range, clan and comment text, initiators and reporting
 * period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanAdjustmentsFilter : TBaseFilter
    {
        public TDecimalRange amount;
        public string clan;
        public string comment;
        public TInitiatorFilter[] initiators;
        public TDateRange reportingPeriod;
    }
}
