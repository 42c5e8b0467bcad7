/*
 * Empty common base under which statistics rows are held in BLStatisticsRecords lists.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLBaseStatisticsRecord
    {
    }
}
