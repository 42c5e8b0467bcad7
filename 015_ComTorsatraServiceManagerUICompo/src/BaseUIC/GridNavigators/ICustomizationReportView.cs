namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A report view with a customization window, destroyed when the view is removed.
    /// </summary>
    public interface ICustomizationReportView
    {
        void DestroyCustomization();
    }
}
