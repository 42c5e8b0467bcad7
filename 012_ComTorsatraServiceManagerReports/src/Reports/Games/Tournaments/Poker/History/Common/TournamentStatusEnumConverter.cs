/*
 * Maps each client-side tournament status enum value to the matching server identifier. The
 * identifiers come from the status-constants object passed in.
 * PokerTournamentRepository.CountTournaments uses this mapping, through the base class's
 * CreateIdsList, to turn requested statuses into identifiers for the server. Each enum value
 * listed appears exactly once. A status missing from this map cannot be translated.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentStatusEnumConverter : GuidEnumConverter<TournamentStatus>
    {
        public TournamentStatusEnumConverter(BLTournamentStatuses tournamentStatuses)
            : base(new Dictionary<TournamentStatus, BLBaseGUID>
            {
                { TournamentStatus.Cancelling, tournamentStatuses.Cancelling }, 
                { TournamentStatus.Completed, tournamentStatuses.Completed }, 
                { TournamentStatus.Running, tournamentStatuses.Running }, 
                { TournamentStatus.Seating, tournamentStatuses.Seating }, 
                { TournamentStatus.Registering, tournamentStatuses.Registering },
                { TournamentStatus.Announced, tournamentStatuses.Announced },
                { TournamentStatus.Created, tournamentStatuses.Created }, 
                { TournamentStatus.Dealing, tournamentStatuses.Dealing },
                { TournamentStatus.LateRegistration, tournamentStatuses.LateRegistration },
                { TournamentStatus.Unknown, tournamentStatuses.Unknown },
                { TournamentStatus.CanceledAfter, tournamentStatuses.CanceledAfter },
                { TournamentStatus.CanceledBeforeStart, tournamentStatuses.CanceledBeforeStart },
                { TournamentStatus.CanceledNotPaid, tournamentStatuses.CanceledNotPaid },
                { TournamentStatus.Paused, tournamentStatuses.Paused }
            })
        {
        }
    }
}
