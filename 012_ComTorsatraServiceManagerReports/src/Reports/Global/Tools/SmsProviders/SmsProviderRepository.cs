/*
 * Loads and saves one SMS provider through asynchronous server calls. Get requests the provider's
 * edit data and unwraps the single converted result. Update converts the model back to transport
 * form and reports only whether the call loaded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.Transport;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    class SmsProviderRepository : BaseRepository
    {
        public SmsProviderRepository(IServer server) 
            : base(server)
        {
        }

        public async Task<CallResult<SmsProvider>> Get(BLBaseGUID id)
        {
            var asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_SMS_PROVIDER_FOR_EDIT, this.server, id);
            
            // Single throws unless exactly one converter object came back; a call that did not
            // load yields CallResult.Empty instead.
            return asyncCallEventArgs.IsLoaded
                ? new CallResult<SmsProvider>(asyncCallEventArgs.Objects.Cast<SmsProviderTransportConverter>().Single().Value)
                : CallResult<SmsProvider>.Empty;
        }

        public async Task<bool> Update(SmsProvider provider)
        {
            var transport = SmsProviderTransportConverter.ConvertToTransport(provider, server);
            var asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_SMS_PROVIDER, this.server, transport);

            return asyncCallEventArgs.IsLoaded;
        }
    }
}
