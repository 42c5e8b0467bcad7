using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// An editor that resets its data when the layout resets its data.
    /// </summary>
    public interface IResetDataGuiConverter
    {
        Task ResetData();
    }
}
