/*
 * Wraps the dictionary service calls that list, fetch, save and delete random prize templates on
 * one server. Fetch and save read the reply through RandomPrizeTemplateTransportConverter. A call
 * that does not load gives an empty result, so callers test IsLoaded instead of catching an error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template
{
    internal class RandomPrizeTemplateRepository : BaseRepository
    {
        public RandomPrizeTemplateRepository(IServer server) : base(server)
        {
        }

        public async Task<ListCallResult<BLEntityItem>> GetAll()
        {
            var callResult = await DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(DictionaryServiceMethodIdCM.GET_RANDOM_PRIZE_TEMPLATE_LIST, server);

            // A reply that did not load becomes the shared empty list.
            return callResult.IsLoaded ? new ListCallResult<BLEntityItem>(callResult.Objects) : ListCallResult<BLEntityItem>.EmptyList;
        }
        
        public async Task<CallResult<RandomPrizeTemplate>> GetById(BLBaseGUID id)
        {
            var callResult = await DictionarySimplifiedServiceCall.AsyncCallTask<RandomPrizeTemplateTransportConverter>(DictionaryServiceMethodIdCM.GET_RANDOM_PRIZE_TEMPLATE, server, id);

            if (!callResult.IsLoaded)
                return CallResult<RandomPrizeTemplate>.Empty;
            
            // Single throws unless the reply holds exactly one template.
            return new CallResult<RandomPrizeTemplate>(callResult.Objects.Single().Template);
        }
        
        public async Task<CallResult<RandomPrizeTemplate>> Set(RandomPrizeTemplate template)
        {
            var callResult = await DictionarySimplifiedServiceCall.AsyncCallTask<RandomPrizeTemplateTransportConverter>(DictionaryServiceMethodIdCM.SET_RANDOM_PRIZE_TEMPLATE, server, RandomPrizeTemplateTransportConverter.ConvertToTransport(template));

            if (!callResult.IsLoaded)
                return CallResult<RandomPrizeTemplate>.Empty;

            // The caller gets the template as the server sent it back, not the instance it passed
            // in.
            template = callResult.Objects.Single().Template;
            
            return new CallResult<RandomPrizeTemplate>(template);
        }
        
        public Task DeleteById(BLBaseGUID id)
        {
            // Uses the plain service call and returns no value, so a caller learns only whether
            // the task faults.
            return SimplifiedServiceCall.AsyncCallTask(DictionaryServiceMethodIdCM.DELETE_RANDOM_PRIZE_TEMPLATE, server, id);
        }
    }
}
