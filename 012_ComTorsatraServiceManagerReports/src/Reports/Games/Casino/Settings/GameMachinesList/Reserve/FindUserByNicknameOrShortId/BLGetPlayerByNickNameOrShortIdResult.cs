/*
 * Wraps the server's reply to a player search as a business object. It keeps the total match count
 * and turns each transport user list into a BLFoundUsersList bound to the same server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId {
    internal class BLGetPlayerByNickNameOrShortIdResult : BLBaseSMObject {
        public BLGetPlayerByNickNameOrShortIdResult(TGetPlayerByNickNameOrShortIdResult transport, IServer server) : base(transport, server) {
            TotalCount = transport.totalCount;

            // The lists are built once into a read-only list, so callers see a fixed snapshot. A
            // null usersLists makes Select throw here.
            this.UsersLists = transport.usersLists.Select(item => new BLFoundUsersList(item, server)).ToList().AsReadOnly();
        }

        public int TotalCount { get; }
        public IReadOnlyList<BLFoundUsersList> UsersLists { get; }
    }
}
