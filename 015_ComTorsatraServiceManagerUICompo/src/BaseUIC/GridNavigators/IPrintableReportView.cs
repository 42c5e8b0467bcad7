namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A report view that can be printed.
    /// </summary>
    public interface IPrintableReportView
    {
        void Print();
    }
}
