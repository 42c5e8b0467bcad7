/*
 * Attributes service that reads poker table attributes from the server dictionary named by
 * DictionaryId, which differs from the Chinese poker one; the loading logic comes from
 * PokerAttributesService.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class PokerTableAttributesService : PokerAttributesService
    {
        public PokerTableAttributesService(IServer server) : base(server)
        {
        }

        protected override string DictionaryId => "SYNTH_POKER_TABLE_ATTRIBUTES_WITHOUT_TABLE_BOOST";
    }
}
