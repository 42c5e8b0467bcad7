/*
 * Poker table attribute service for Chinese poker tables; it differs from its base only in the
 * dictionary id it reads the attributes from.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    internal class ChinesePokerAttributesService : PokerAttributesService
    {
        public ChinesePokerAttributesService(IServer server) : base(server)
        {
        }

        protected override string DictionaryId => "DYID_CHINESE_POKER_TABLE_ATTRIBUTES";
    }
}
