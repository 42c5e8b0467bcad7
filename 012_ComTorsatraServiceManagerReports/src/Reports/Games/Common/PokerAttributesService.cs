/*
 * Returns one id-to-text dictionary from the server's shared set of dictionaries, and subclasses
 * pick which one through DictionaryId. The dictionary set is fetched once per instance in the
 * constructor. GetGameAttributes reads DictionaryId again on every call.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common
{
    abstract class PokerAttributesService
    {
        readonly ServerDictionaries serverDictionaries;

        protected PokerAttributesService(IServer server)
        {
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
        }

        protected abstract string DictionaryId { get; }

        public IReadOnlyDictionary<BLBaseGUID, string> GetGameAttributes()
        {
            return serverDictionaries.GetDictionary(DictionaryId);
        }
    }
}
