/*
 * Pairs one user type with an optional collection of statuses and converts both into a
 * TUserTypeAndStatuses transport through TLConverter. BLGetUserByLoginArgs creates these with null
 * statuses when only types are known.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class BLUserTypeAndStatuses : ITransportable<TUserTypeAndStatuses> {
		private readonly BLBaseGUID type;
		private readonly ICollection<BLBaseGUID> statuses;

		public BLUserTypeAndStatuses(BLBaseGUID type, ICollection<BLBaseGUID> statuses) {
			this.type = type;
			this.statuses = statuses;
		}

		public TUserTypeAndStatuses CreateTransport() {
			return new TUserTypeAndStatuses {
				type = TLConverter.PrepareGuid(type),
				statuses = TLConverter.PrepareGUIDArray(statuses)
			};
		}
	}
}
