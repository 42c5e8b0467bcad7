/*
 * Filter for the full ban list. It adds player login and short ID upload filters to the per-player
 * ban filter. GetTransport creates a TBansListFilter with empty login and short-ID holders and
 * fills them from the two properties. The inherited InitFilter then adds player GUIDs, ban date,
 * initiator, game and status to the same object.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	[Serializable]
	[Paging]
	[ClassVersion("1.2")]
	class BLBanListFilter : BLBanListForPlayerFilter {
		[QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
		private UploadFilterData<string> playerLogin;

		[QueryFilterSelector(QueryFilterTypeKey.HistoryGamerShortId)]
		private UploadFilterData<int?> playerShortId;

		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.IDName)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLogin { get { return playerLogin; } set { playerLogin = value; } }


		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.NumericInteger)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> PlayerShortId { get { return playerShortId; } set { playerShortId = value; } }


		protected BLBanListFilter(IServer server) : base(server) {
		}

		protected BLBanListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) {
		}

		protected BLBanListFilter() {
		}

		public override object GetTransport() {
			// The holders must exist before SetUploadFilterData receives them, because the
			// returned filter keeps these same instances.
			var result = new TBansListFilter
			{
				login = new THistoryGamerLogin(),
				shortId = new THistoryGamerShortId()
			};

			this.SetUploadFilterData(this.PlayerLogin, result.login);
			this.SetUploadFilterData(this.PlayerShortId, result.shortId);

			// InitFilter hands back the object it was given, so its result is already the filled
			// TBansListFilter.
			return this.InitFilter(result);
		}

		/// <summary>
		/// Same columns as the base order list, with PlayerLogin and PlayerShortId placed between
		/// Initiator and Game.
		/// </summary>
		public override string[] GetOrderProperties() {
			return new[] {
				"BanDate",
				"Initiator",
				"PlayerLogin",
				"PlayerShortId",
				"Game",
				"Status"
			};
		}
	}
}
