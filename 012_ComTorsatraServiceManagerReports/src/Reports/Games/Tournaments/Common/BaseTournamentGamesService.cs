/*
 * Narrows the games from BaseGamesService to those whose Tournament flag is set. The filter casts
 * each game to BLBaseClubGame, so a game of another type throws InvalidCastException when the
 * result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

internal abstract class BaseTournamentGamesService : BaseGamesService
{
    protected BaseTournamentGamesService(IServer server) : base(server)
    {
    }

    public override IEnumerable<BLBaseGame> GetGames()
    {
        return base.GetGames().Where(game => ((BLBaseClubGame)game).Tournament);
    }
}
