/*
 * Turns one ban error from the server into display values and a readable message. The constructor
 * copies the error GUID, the player login and an environment name. GetDetailedText compares the
 * GUID with the ban-error constants cached for the server, looking them up on each call rather
 * than at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	public class BLBanError {
		private readonly IServer server;

		protected BLBanError(TBanError error, IServer server) {
			this.server = server;

			this.ErrorGuid = error.error.GetBaseGUID();
			this.PlayerLogin = error.playerLogin.PrepareString();

			// The table name wins unless it is null or empty. Example: tableName "" and
			// tournamentName "Sunday" gives "Sunday".
			var name = !string.IsNullOrEmpty(error.tableName) ? error.tableName : error.tournamentName;
			this.EnvironmentName = name.PrepareString();
		}

		public BLBaseGUID ErrorGuid { get; }

		public string PlayerLogin { get; }

		public string EnvironmentName { get; }

		public string GetDetailedText() {
			var constants = SessionDataCache.Instance[this.server].Constants.BanErrors;

			if (ErrorGuid.Equals(constants.TableClosed)) {
				return $"Cannot ban {PlayerLogin} on '{EnvironmentName}' because table is closed";
			}

			if (ErrorGuid.Equals(constants.TournamentFinished)) {
				return $"Cannot kick {PlayerLogin} out of '{EnvironmentName}' because game is finished";
			}

			if (ErrorGuid.Equals(constants.TookPlace)) {
				return PlayerLogin + " already took place. System will ban the registration of new entry";
			}

			// Any GUID other than these three throws instead of returning text.
			throw new ArgumentException("Unsupported type: " + this.ErrorGuid);
		}
	}
}
