/*
 * Attributes service that reads Chinese poker table attributes from the server dictionary named by
 * DictionaryId; the rest of its behavior comes from PokerAttributesService.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class PokerChineseTableAttributesService : PokerAttributesService
    {
        public PokerChineseTableAttributesService(IServer server) : base(server)
        {
        }

        protected override string DictionaryId => "SYNTH_POKER_CHINESE_TABLE_ATTRIBUTES";
    }
}
