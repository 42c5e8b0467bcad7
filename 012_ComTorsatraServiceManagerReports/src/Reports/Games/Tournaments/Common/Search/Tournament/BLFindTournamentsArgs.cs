/*
 * Holds tournament search criteria and turns them into a TFindTournamentsFilter transport object.
 * It has two modes. Filter mode carries types, caption mask, statuses, game names and pocket. Id
 * mode carries only tournament GUIDs. CreateTransport checks the id list first: if it is set, only
 * tournamentGuids is sent; otherwise the filter fields are sent with a fixed window starting at
 * record 0 and asking for at most 50 records.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    internal class BLFindTournamentsArgs
    {
        private readonly IReadOnlyList<BLBaseGUID> tourneyTypes;

        private readonly string tournamentName;

        private readonly IReadOnlyList<BLBaseGUID> tournamentStatuses;

        private readonly IReadOnlyList<string> gameNames;

        private readonly IReadOnlyList<BLBaseGUID> tournamentGuids;

        private readonly BLBaseGUID pocketId;

        public BLFindTournamentsArgs(
            IReadOnlyList<BLBaseGUID> tourneyTypes,
            string tournamentName,
            TournamentStatus[] tournamentStatuses,
            ServerConstants.BLTournamentStatuses tournamentStatusIds,
            IReadOnlyList<string> gameNames,
            BLBaseGUID pocketId)
        {
            this.tourneyTypes = tourneyTypes;
            this.tournamentName = tournamentName;
            // Status enum values are turned into server ids at construction, using the status
            // constants passed in by the caller.
            this.tournamentStatuses = new TournamentStatusEnumConverter(tournamentStatusIds).CreateIdsList(tournamentStatuses);
            this.gameNames = gameNames;
            this.pocketId = pocketId;
        }

        /// <summary>
        /// Id mode leaves every filter field null; CreateTransport does not read them in this mode.
        /// </summary>
        public BLFindTournamentsArgs(IReadOnlyList<BLBaseGUID> tournamentGuids)
        {
            this.tournamentGuids = tournamentGuids;
        }

        public TFindTournamentsFilter CreateTransport()
        {
            // Any non-null id list selects id mode, even an empty one.
            if (tournamentGuids != null)
            {
                return new TFindTournamentsFilter
                {
                    tournamentGuids = tournamentGuids.PrepareGuidArray()
                };
            }

            // gameNames goes through ToArray directly, unlike the other fields, so it must not be
            // null in filter mode. The window fields ask the server for the first 50 records only.
            return new TFindTournamentsFilter
            {
                tourneyTypes = tourneyTypes.PrepareGuidArray(),
                caption = tournamentName.PrepareString(),
                statuses = tournamentStatuses.PrepareGuidArray(),
                gameNames = gameNames.ToArray(),
                pocket = pocketId.PrepareGuid(),

                firstRecord = 0,
                maxCountRecord = 50
            };
        }
    }
}
