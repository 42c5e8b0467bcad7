/*
 * A report tree node that exposes its child items as a collection.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public interface ITreeConfigReportItem
    {
        ICollection<ITreeConfigReportItem> ReportTree { get; }
    }
}
