using DevExpress.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// An editor that tells the layout how to align the caption of its item.
    /// </summary>
    public interface ILayoutIntegratedControl
    {
        VertAlignment ItemCaptionVertAlignment { get; }
    }
}
