/*
 * Reuses the poker attribute service for windfall tournaments and changes only the dictionary id
 * it supplies.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

internal class PokerWindfallAttributesService(IServer server) : PokerAttributesService(server)
{
    protected override string DictionaryId
    {
        get
        {
            return "DYID_WINDFALL_TOURNAMENT_ATTRIBUTES";
        }
    }
}
