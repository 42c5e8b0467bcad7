/*
 * Builds the arguments for the get-user-by-login server call and converts them into a
 * TGetUserByLoginArgs transport. There are two public entry points: one search mask with an
 * optional face name and a clan whose members are skipped, or several logins with bare user types.
 * Both feed the private constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class BLGetUserByLoginArgs : ITransportable<TGetUserByLoginArgs> {
		private readonly IReadOnlyCollection<string> login;
		private readonly string face;
		private readonly IReadOnlyCollection<BLUserTypeAndStatuses> userTypeAndStatuses;
		private readonly BLBaseGUID skipMembersOfClan;

		public BLGetUserByLoginArgs(string mask, string face, IReadOnlyCollection<BLUserTypeAndStatuses> userTypeAndStatuses, BLBaseGUID skipMembersOfClan) :
				this(new[] { mask }, face, userTypeAndStatuses, skipMembersOfClan) {
		}

		public BLGetUserByLoginArgs(IReadOnlyCollection<string> login, IReadOnlyCollection<BLBaseGUID> userTypes) :
				this(login, null, GetUsetTypeEmptyStatuses(userTypes), null) {
		}

		private BLGetUserByLoginArgs(IReadOnlyCollection<string> login, string face, IReadOnlyCollection<BLUserTypeAndStatuses> userTypeAndStatuses, BLBaseGUID skipMembersOfClan) {
			this.login = login;
			this.face = face;
			this.userTypeAndStatuses = userTypeAndStatuses;
			this.skipMembersOfClan = skipMembersOfClan;
		}

		public TGetUserByLoginArgs CreateTransport() {
			var transport = new TGetUserByLoginArgs();
			// An empty login collection is treated like null, and transport.login stays unset.
			if (login != null && login.Any()) {
				transport.login = login.ToArray();
			}
			// The face goes out as a one-element faceNames array only when it is non-empty.
			if (!string.IsNullOrEmpty(face)) {
				transport.faceNames = new[] { face };
			}
			// The type list is converted without a null check, so every constructor path must
			// supply it.
			transport.userTypeAndStatuses = userTypeAndStatuses.Select(type => type.CreateTransport()).ToArray();
			transport.skipMembersOfClan = TLConverter.PrepareGuid(skipMembersOfClan);
			return transport;
		}

		/// <summary>
		/// Pairs each user type with a null status collection; for example, two types give two
		/// entries with null statuses.
		/// </summary>
		public static IReadOnlyCollection<BLUserTypeAndStatuses> GetUsetTypeEmptyStatuses(IEnumerable<BLBaseGUID> userTypes) {
			return userTypes.Select(userType => new BLUserTypeAndStatuses(userType, null)).ToList();
		}
	}
}
