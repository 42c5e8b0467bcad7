/*
 * Wraps one unban error, holding the ban GUID and the error GUID. GetDetailedText maps the error
 * GUID to text through the unban-error constants cached for the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	public class BLUnbanError
	{
		private readonly IServer server;

		protected BLUnbanError(TUnbanError error, IServer server)
		{
			this.server = server;

			this.BanGuid = error.banGuid.GetBaseGUID();
			this.ErrorGuid = error.error.GetBaseGUID();
		}

		public BLBaseGUID BanGuid { get; }
		public BLBaseGUID ErrorGuid { get; }

		public string GetDetailedText()
		{
			var constants = SessionDataCache.Instance[this.server].Constants.UnbanErrors;

			if (ErrorGuid.Equals(constants.AlreadyUnbanned))
			{
				return "Player already unbanned";
			}

			// Both this case and Unbanned produce empty text, so no message is shown for them.
			if (ErrorGuid.Equals(constants.UnbanedAnotherBan))
			{
				return string.Empty;
			}

			if (ErrorGuid.Equals(constants.Unbanned))
			{
				return string.Empty;
			}

			// Any other error GUID throws instead of returning text.
			throw new ArgumentException("Unsupported type: " + this.ErrorGuid);
		}
	}
}
