using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// An editor that loads its data when the layout loads its data.
    /// </summary>
    public interface ILoadDataGuiConverter
    {
        Task LoadData();
    }
}
