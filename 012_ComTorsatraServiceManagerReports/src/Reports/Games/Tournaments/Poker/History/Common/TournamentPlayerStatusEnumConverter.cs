/*
 * Maps each client-side tournament player status to the server identifier for that status. The
 * identifiers are taken from the status-constants object passed in. The finished map is handed to
 * the GuidEnumConverter base class. Any enum value left out of this map has no identifier, so new
 * statuses need an entry here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayerStatusEnumConverter : GuidEnumConverter<TournamentPlayerStatus>
    {
        public TournamentPlayerStatusEnumConverter(BLTournamentPlayerStatus tournamentPlayerStatus)
            : base(new Dictionary<TournamentPlayerStatus, BLBaseGUID>
            {
                { TournamentPlayerStatus.Finished, tournamentPlayerStatus.Finished },
                { TournamentPlayerStatus.FinishedNotPlayed, tournamentPlayerStatus.FinishedNotPlayed },
                { TournamentPlayerStatus.Registered, tournamentPlayerStatus.Registered },
                { TournamentPlayerStatus.Unregistered, tournamentPlayerStatus.Unregistered },
                { TournamentPlayerStatus.Cancaled, tournamentPlayerStatus.Cancaled },
                { TournamentPlayerStatus.CancaledNotPlayed, tournamentPlayerStatus.CancaledNotPlayed },
                { TournamentPlayerStatus.KickedOut, tournamentPlayerStatus.KickedOut },
                { TournamentPlayerStatus.KickedOutNotPlayed, tournamentPlayerStatus.KickedOutNotPlayed }
            })
        {
        }
    }
}
