/*
 * Runs a nickname-or-short-id player search against the server for the single-object finder. Find
 * wraps the mask in request args and awaits the GET_PLAYER_BY_NICK_NAME_OR_SHORT_ID call. It then
 * maps the users of the first returned list to display rows. Each outcome is both returned and
 * raised through OnFound, so subscribers and awaiting callers see the same result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId {
    internal class FindUserByNicknameShortIdService : IFindSingleObjectService<FoundUserByNicknameOrShortIdRow> {
        readonly IServer server;
        readonly string face;
        readonly IReadOnlyList<BLBaseGUID> playerStatuses;

        public FindUserByNicknameShortIdService(IReadOnlyList<BLBaseGUID> playerStatuses, string face, IServer server) {
            this.server = server;
            this.face = face;
            this.playerStatuses = playerStatuses;
        }

        /// <summary>
        /// Raised once per Find call. Success gives (true, total, rows); a failed or empty load
        /// gives (false, 0, null).
        /// </summary>
        public event Action<bool, int, IReadOnlyList<FoundUserByNicknameOrShortIdRow>> OnFound;
        public async Task<FindObjects<FoundUserByNicknameOrShortIdRow>> Find(string mask) {
            var args = new BLGetPlayerByNicknameOrShortIdArgs(mask, face, playerStatuses);
            var eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_BY_NICK_NAME_OR_SHORT_ID, server, new object[] { args.CreateTransport() }, typeof(BLGetPlayerByNickNameOrShortIdResult));
            // Only the first result object and the first of its user lists are used; any further
            // lists are ignored. First() throws if UsersLists is empty.
            if (eventArgs.IsLoaded && eventArgs.Objects.Count > 0) {
                var objects = eventArgs.Objects.Cast<BLGetPlayerByNickNameOrShortIdResult>().First();
                var rows = objects.UsersLists.First().Users.Select(user => new FoundUserByNicknameOrShortIdRow(user)).ToList();

                OnFound?.Invoke(true, objects.TotalCount, rows);
                return new FindObjects<FoundUserByNicknameOrShortIdRow>(rows, objects.TotalCount);
            }

            // The failure path returns an empty FindObjects and hands null rows to OnFound, so
            // handlers must check the bool first.
            OnFound?.Invoke(false, 0, null);
            return new FindObjects<FoundUserByNicknameOrShortIdRow>();
        }
    }
}
