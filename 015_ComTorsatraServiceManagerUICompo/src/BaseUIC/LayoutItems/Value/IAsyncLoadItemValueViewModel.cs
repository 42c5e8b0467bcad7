using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    /// <summary>
    /// A field that loads its data before its value is shown; Load tells whether it succeeded.
    /// </summary>
    public interface IAsyncLoadItemValueViewModel
    {
        Task<bool> Load();
    }
}
