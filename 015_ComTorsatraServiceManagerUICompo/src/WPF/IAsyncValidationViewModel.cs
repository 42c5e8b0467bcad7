using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// A view model with a validation that calls the server before saving; true when valid.
    /// </summary>
    public interface IAsyncValidationViewModel
    {
        Task<bool> RunValidationCall();
    }
}
