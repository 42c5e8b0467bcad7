/*
 * A named report tree node that holds its children exactly as they were passed in.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public class ReportFolder: ITreeConfigReportItem
    {
        readonly string name;
        readonly ICollection<ITreeConfigReportItem> reportTree;

        public ReportFolder(string name, params ITreeConfigReportItem[] reportTree)
        {
            this.name = name;
            // Keeps the params array itself, which is fixed-size: Add or Remove through ReportTree
            // throws NotSupportedException, and changes to the caller's array show through.
            this.reportTree = reportTree;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return reportTree;
            }
        }
    }
}
