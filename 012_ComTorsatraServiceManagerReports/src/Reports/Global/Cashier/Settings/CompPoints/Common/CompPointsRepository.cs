/*
 * Wraps three comp points server calls, each returning a task instead of taking a callback. The
 * exchange-rate getter and setter go through SimplifiedServiceCall with a method id and an
 * argument array. The settings getter goes through the dictionary service helper and yields a
 * typed result. The server connection comes from the base repository constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Common
{
    class CompPointsRepository : BaseRepository
    {
        public CompPointsRepository(IServer server)
            : base(server) { }

        public Task<AsyncCallEventArgs> GetCompPointsExchangeRateSettings(BLGetCompPointsExchangeSettingsArgs args)
        {
            // The request arguments are converted to their transport form before sending, and the
            // reply objects are read as BLCompPointsExchangeRateSettings.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_COMP_POINTS_EXCHANGE_RATE_SETTINGS, server, new object[] {args.CreateTransport()},
                typeof(BLCompPointsExchangeRateSettings));
        }

        public Task<AsyncCallEventArgs> SetCompPointsExchangeRateSettings(ICollection<BLCompPointsExchangeRateSettings> compPointsExchangeRateSettings)
        {
            // Each business object in the collection is turned into its transport type, so the
            // whole list travels as one array argument.
            var tCompPointsExchangeRateSettingsArray = TLConverter.PrepareBizObjectListToTransportArray<TCompPointsExchangeRateSettings, BLCompPointsExchangeRateSettings>(compPointsExchangeRateSettings);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_COMP_POINTS_EXCHANGE_RATE_SETTINGS, server, new object[] {tCompPointsExchangeRateSettingsArray});
        }

        public Task<DictionaryServiceResult<BLCompPointsSettings>> GetCompPointsSettings()
        {
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLCompPointsSettings>(DictionaryServiceMethodIdCM.GET_COMP_POINTS_SETTINGS, server);
        }
    }
}
