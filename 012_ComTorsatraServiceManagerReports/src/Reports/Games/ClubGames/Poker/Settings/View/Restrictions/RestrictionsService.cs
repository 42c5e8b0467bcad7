/*
 * Returns the chat accessibility dictionary, with GUID keys and string values, taken from the
 * shared AllDictionaries instance for the server passed to the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions
{
    public class RestrictionsService
    {
        private readonly IServer server;

        public RestrictionsService(IServer server)
        {
            this.server = server;
        }

        public IDictionary<BLBaseGUID, string> GetChatDictionary() => AllDictionaries.Instance.GetDictionary("DYID_CHAT_ACCESSIBILITY", server);
    }
}
