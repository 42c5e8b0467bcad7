/*
 * Fetches a server's features configuration through the GET_FEATURES web method. It returns the
 * loaded value or throws a TorsatraException wrapping the call's error.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.WebService;
using Com.Torsatra.ServiceManager.General;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.ReportsBase.Temporary
{
    static class ConfigLoader
    {
        public static async Task<BLFeaturesConfig> LoadConfig(ServerConnect server)
        {
            var getFeaturesCall = new WebServiceMethodCallWrapper<BLFeaturesConfig>(
                new WebServiceMethodCall(ConnectionServiceMethodIdCM.GET_FEATURES, typeof(BLFeaturesConfig), server));

            var result = await getFeaturesCall.Call();

            // A call that completes but reports not loaded is turned into an exception instead of
            // returning null.
            if (result.IsLoaded)
                return result.Value;
            else
                throw new TorsatraException("Error getting features config.", result.Error);
        }
    }
}
