/*
 * Statistics result for a whole game that adds nothing to the base class: only the period and the
 * rows from the transport object are kept.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLGameStatistics : BLStatisticsRecords
    {
        protected BLGameStatistics(TGameStatistics transport, IServer server)
            : base(transport.periodFrom, transport.periodTo, transport.records)
        {
        }
    }
}
