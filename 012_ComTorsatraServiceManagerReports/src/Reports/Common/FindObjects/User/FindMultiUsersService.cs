/*
 * Runs the multi-user search against the server. The masks and the configured user types become
 * get-user-by-login arguments, the call is awaited, and the outcome is both raised through OnFound
 * and returned. On success the first result object is taken as the BLGetUserByLoginResult. On
 * failure OnFound reports false, 0 and null, and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class FindMultiUsersService : IFindMultiUsersService {
		private readonly IReadOnlyList<BLBaseGUID> userTypes;
		private readonly IServer server;

		public FindMultiUsersService(IReadOnlyList<BLBaseGUID> userTypes, IServer server) {
			this.userTypes = userTypes;
			this.server = server;
		}

		public event Action<bool, int, IReadOnlyList<BLFoundUsersList>> OnFound;

		public async Task<BLGetUserByLoginResult> Find(IReadOnlyList<string> masks) {
			BLGetUserByLoginArgs args = new BLGetUserByLoginArgs(masks, userTypes);
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_USER_BY_LOGIN, server, args.CreateTransport());
			if (result.IsLoaded) {
				BLGetUserByLoginResult loginResult = result.Objects.Cast<BLGetUserByLoginResult>().First();
				OnFound?.Invoke(true, loginResult.TotalCount, loginResult.UsersLists);
				return loginResult;
			}
			OnFound?.Invoke(false, 0, null);
			return null;
		}
	}
}
