using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// A view model that loads its data asynchronously when its window is loaded.
    /// </summary>
    public interface IAsyncLoadViewModel
    {
        Task Load();
    }
}
