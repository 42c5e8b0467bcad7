/*
 * Searches the poker tables of one tournament by a name mask with a single server call, capped at
 * 50 records. The outcome is reported twice, through the OnFound event and through the returned
 * FindObjects. On success the event gets true, the server's total record count and the found
 * tables. On failure it gets false, zero and null, and an empty FindObjects is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class FindTablesService : IFindSingleObjectService<BLFoundTournamentTable>
    {
        private readonly BLBaseGUID tournamentId;
        private readonly IServer server;

        public event Action<bool, int, IReadOnlyList<BLFoundTournamentTable>> OnFound;

        public FindTablesService(BLBaseGUID tournamentId, IServer server){
            this.tournamentId = tournamentId;
            this.server = server;
        }

        public async Task<FindObjects<BLFoundTournamentTable>> Find(string mask){
            var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_TOURNAMENT_TABLES, server, new object[]{
                    new TPokerTournamentTableFilter {
                        // The user's mask is sent as the table name filter.
                        tableName = mask,
                        maxCountRecord = 50,
                        tournamentGuids = TLConverter.PrepareGUIDArray(tournamentId)
                    }
                }, typeof(BLFoundTournamentTable));

            if (result.IsLoaded){
                // The typeof argument above names BLFoundTournamentTable as the result type, and
                // the cast expects each returned object to be one.
                var foundTables = result.Objects.Cast<BLFoundTournamentTable>().ToList();
                // The count given here comes from TotalRecords, not from the length of the list.
                OnFound?.Invoke(true, (int) result.TotalRecords, foundTables);
                return new FindObjects<BLFoundTournamentTable>(foundTables, (int) result.TotalRecords);
            }
            OnFound?.Invoke(false, 0, null);
            return new FindObjects<BLFoundTournamentTable>();
        }
    }
}
