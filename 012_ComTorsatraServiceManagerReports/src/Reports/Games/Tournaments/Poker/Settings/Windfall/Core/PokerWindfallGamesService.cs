/*
 * Lists the games usable for windfall settings. The base service is limited to the Poker and
 * Chinese Poker meta types, and GetGames keeps only club games whose Windfall flag is set.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

internal class PokerWindfallGamesService : BaseGamesService
{
    protected override GameMetaType[] GameMetaTypes
    {
        get
        {
            return new[]
            {
                GameMetaType.Poker, GameMetaType.ChinesePoker
            };
        }
    }

    public override IEnumerable<BLBaseGame> GetGames()
    {
        // The filtering is lazy, and Cast throws InvalidCastException during enumeration if the
        // base returns a game that is not a BLBaseClubGame.
        return base.GetGames().Cast<BLBaseClubGame>()
            .Where(game =>
            {
                return game.Windfall;
            });
    }
        
    public PokerWindfallGamesService(IServer server) : base(server)
    {
    }
}
