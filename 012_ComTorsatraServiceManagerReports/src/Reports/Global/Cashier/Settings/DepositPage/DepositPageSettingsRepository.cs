/*
 * Loads and saves deposit page settings through asynchronous server calls. GetSettings requests
 * the settings for editing and names DepositPageSettingsTransportConverter as the result type. It
 * then unwraps each converter's Value into a DepositPageSettings list. SetSettings converts the
 * settings back to transport objects and sends them all in one call.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    public class DepositPageSettingsRepository : BaseRepository
    {
        public DepositPageSettingsRepository(IServer server) : base(server)
        {
        }

        public async Task<ListCallResult<DepositPageSettings>> GetSettings()
        {
            var call = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_DEPOSIT_PAGE_SETTINGS_FOR_EDIT,
                server,
                typeof(DepositPageSettingsTransportConverter));

            // When the call did not load, the shared EmptyList result is returned rather than an
            // exception.
            return call.IsLoaded
                ? new ListCallResult<DepositPageSettings>(call.Objects.Cast<DepositPageSettingsTransportConverter>()
                    .Select(converter => converter.Value)
                    .ToList())
                : ListCallResult<DepositPageSettings>.EmptyList;
        }

        public async Task<bool> SetSettings(System.Collections.Generic.IEnumerable<DepositPageSettings> settings)
        {
            // All settings are converted before anything is sent, so a conversion exception stops
            // the save before any call is made.
            var transports = settings.Select(DepositPageSettingsTransportConverter.ConvertToTransport).ToArray();

            var call = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_DEPOSIT_PAGE_SETTINGS,
                server,
                new object[] { transports });

            // The result reports only whether the call loaded.
            return call.IsLoaded;
        }
    }
}
