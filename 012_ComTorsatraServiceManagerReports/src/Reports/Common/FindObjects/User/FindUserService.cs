/*
 * Single-user search service. Each Find sends one mask with the configured user types and
 * statuses, an optional face name and an optional clan whose members are skipped. The public
 * constructors all funnel into the last one, and those taking only user types pair each type with
 * null statuses. The face is the only mutable setting: SetFace changes it for the next Find.
 * Results are both raised through OnFound and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class FindUserService : IFindSingleObjectService<FoundUserRow> {
		private readonly IReadOnlyCollection<BLUserTypeAndStatuses> userTypeAndStatuses;
		private readonly BLBaseGUID skipMembersOfClan;
		private readonly IServer server;
		private string face;

		public FindUserService(BLBaseGUID userType, IServer server) : this(userType, null, server) {
		}

		public FindUserService(BLBaseGUID userType, string face, IServer server) : this(new[] { userType }, face, server) {
		}

		public FindUserService(IEnumerable<BLBaseGUID> userTypes, IServer server) : this(userTypes, null, server) {
		}

		/// <summary>
		/// The skipped clan is always null on this path.
		/// </summary>
		private FindUserService(IEnumerable<BLBaseGUID> userTypes, string face, IServer server) : this(BLGetUserByLoginArgs.GetUsetTypeEmptyStatuses(userTypes), null, face, server) {
		}

		public FindUserService(IReadOnlyCollection<BLUserTypeAndStatuses> userTypeAndStatuses, IServer server) : this(userTypeAndStatuses, null, null, server) {
		}

		public FindUserService(IReadOnlyCollection<BLUserTypeAndStatuses> userTypeAndStatuses, BLBaseGUID skipMembersOfClan, string face, IServer server) {
			this.userTypeAndStatuses = userTypeAndStatuses;
			this.skipMembersOfClan = skipMembersOfClan;
			this.face = face;
			this.server = server;
		}

		public event Action<bool, int, IReadOnlyList<FoundUserRow>> OnFound;

		public void SetFace(string face) {
			this.face = face;
		}

		public async Task<FindObjects<FoundUserRow>> Find(string mask) {
			BLGetUserByLoginArgs args = new BLGetUserByLoginArgs(mask, face, userTypeAndStatuses, skipMembersOfClan);
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_USER_BY_LOGIN, server, args.CreateTransport(), typeof(BLGetUserByLoginResult));
			// A loaded call that returns no objects is handled as a failure.
			if (result.IsLoaded && result.Objects.Count > 0) {
				BLGetUserByLoginResult loginResult = result.Objects.Cast<BLGetUserByLoginResult>().First();
				// One mask was sent, and only the first user list of the reply is read.
				var users = loginResult.UsersLists.First().Users.Select(user => new FoundUserRow(user)).ToList();
				OnFound?.Invoke(true, loginResult.TotalCount, users);
				return new FindObjects<FoundUserRow>(users, loginResult.TotalCount);
			}
			// On failure OnFound reports false, 0 and null, and an empty FindObjects is returned.
			OnFound?.Invoke(false, 0, null);
			return new FindObjects<FoundUserRow>();
		}
	}
}
