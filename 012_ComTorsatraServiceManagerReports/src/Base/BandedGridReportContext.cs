namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Grid report context whose table view groups the columns under bands.
    /// </summary>
    public class BandedGridReportContext : ReportGridContext
    {
        protected override bool IsBanded => true;
    }
}
