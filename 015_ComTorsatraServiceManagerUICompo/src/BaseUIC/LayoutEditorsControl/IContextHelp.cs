using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// An edited object or value with a help page; the layout shows a help icon that opens it.
    /// </summary>
    public interface IContextHelp
    {
        WebDocPage WebDocPage { get; }
    }
}
