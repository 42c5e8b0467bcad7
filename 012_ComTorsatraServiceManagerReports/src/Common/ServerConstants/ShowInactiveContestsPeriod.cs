/*
 * Holds the two period units of a TShowInactiveContestsPeriod transport, hours and days, as
 * BLBaseGUID ids. They are created once in the constructor with a leading 0 argument and never
 * change afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TShowInactiveContestsPeriod;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ShowInactiveContestsPeriod
    {
        public ShowInactiveContestsPeriod(LiveTransport showInactiveContestsPeriod)
        {
            Hours = new BLBaseGUID(0, showInactiveContestsPeriod.HOURS);
            Days = new BLBaseGUID(0, showInactiveContestsPeriod.DAYS);
        }

        public BLBaseGUID Hours { get; }
        public BLBaseGUID Days { get; }
    }
}
