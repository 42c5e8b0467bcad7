/*
 * Filter for a player's ban list. It holds a ban date range, initiator, game text, a status
 * selection and a player GUID list, which is marked NonSerialized and set through Ids. InitFilter
 * copies each value into a TBansListFilter and then lets the base filter add its own fields to the
 * same object. The game text is sent as a GUID when it parses as one, otherwise as a name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	class BLBanListForPlayerFilter : BLReportBaseFilter, IGUIDListFilter {
		[NonSerialized]
		private BLGUIDList playerIds;

		private BLDateTimeRange banDate;

		private string initiatorLogin;

		private string game;

		[DictionarySelector("DYID_BAN_STATUS", true)]
		private ListSelector status;

		[FilterCategory]
		[DisplayText("Ban date")]
		public BLDateTimeRange BanDate { get { return banDate; } set { banDate = value; } }

		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.Name)]
		public string Initiator { get { return initiatorLogin; } set { initiatorLogin = value; } }

		[FilterCategory]
		[DisplayText("Game")]
		[DescriptionText("You can find game by its name or ID")]
		[EditMaskString(EditMaskKeys.IDName)]
		public string Game { get { return game; } set { game = value; } }

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Status { get { return status; } set { status = value; } }

		/// <summary>
		/// Implements IGUIDListFilter; this setter is the only place the player GUID list is
		/// assigned.
		/// </summary>
		public BLGUIDList Ids { get { return playerIds; } set { playerIds = value; } }

		protected BLBanListForPlayerFilter(IServer server) : base(server) {
		}

		protected BLBanListForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) {
		}

		public override object GetTransport() {
			var result = new TBansListFilter();

			this.InitFilter(result);
			return result;
		}

		/// <summary>
		/// The cast needs a TBansListFilter; any other TBaseFilter throws InvalidCastException.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter) {
			var result = (TBansListFilter)baseFilter;

			result.playerGuids = playerIds.PrepareGUIDArray();
			result.banDate = this.BanDate.PrepareDateRange(false);
			result.initiatorLogin = this.Initiator.PrepareString();
			// Exactly one of gameGuid and game is filled. Example: text that parses as a
			// BLBaseGUID goes to gameGuid, while a plain name goes to game.
			if (BLBaseGUID.TryParse(Game, out var gameGuid)) {
				result.gameGuid = gameGuid.PrepareGuid();
			} else {
				result.game = this.Game.PrepareString();
			}

			result.status = this.Status.PrepareGUIDArray();
			// The base fields are added after the ban-specific ones, on the same object.
			base.InitFilter(result);

			return result;
		}

		public override string[] GetOrderProperties() {
			return new[] {
				"BanDate",
				"Initiator",
				"Game",
				"Status"
			};
		}

		protected BLBanListForPlayerFilter() {
		}
	}
}
