/*
 * Wraps the server's get-user-by-login reply. It copies the total count and turns each transport
 * user list into a BLFoundUsersList bound to the same server, exposed read-only.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class BLGetUserByLoginResult : BLBaseSMObject {
		public BLGetUserByLoginResult(TGetUserByLoginResult transport, IServer server) : base(transport, server) {
			TotalCount = transport.totalCount;
			UsersLists = transport.usersLists.Select(item => new BLFoundUsersList(item, server)).ToList().AsReadOnly();
		}

		public int TotalCount { get; }

		public IReadOnlyList<BLFoundUsersList> UsersLists { get; }
	}
}
