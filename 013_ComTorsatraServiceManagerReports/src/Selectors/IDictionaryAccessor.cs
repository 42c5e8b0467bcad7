using System.Collections;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// <p>Контракт доступа к именованному словарю.</p>
    /// </summary>
    public interface IDictionaryAccessor
    {
        /// <summary>
        /// <p>[Русс] Получение словаря по идентификатору.</p>
        /// <p>[Engl] Obtaining the dictionary by its identifier.</p>
        /// </summary>
        /// <param name="dictionaryId"><p>[Русс] Идентификатор словаря.</p>
        /// <p>[Engl] Dictionary identifier.</p></param>
        /// <param name="server"><p>[Русс] Сервер.</p>
        /// <p>[Engl] Server.</p></param>
        /// <returns><p>[Русс] Найденный в системе словарь.</p>
        /// <p>[Engl] The dictionary found in the system.</p></returns> 
        IDictionary GetDictionary(string dictionaryId, IServer server);
    }
}
