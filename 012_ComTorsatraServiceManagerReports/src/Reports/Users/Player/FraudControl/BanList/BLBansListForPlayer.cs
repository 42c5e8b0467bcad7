/*
 * Converts one TBan transport record into a ban list row. The same row also feeds ban/unban
 * actions through IDataForBunUnbanAction. The constructor derives the initiator, player, dates, a
 * BanInfo, the status text, the game environment and the info text, in that order. The status and
 * info texts read ban constants through base.Constants and status names through a server
 * dictionary. A tournament caption makes the row describe a tournament; without one it describes a
 * table and its game session.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using System;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList {
	[ClassVersion("1.1")]
	class BLBansListForPlayer : BLReportBase, IDataForBunUnbanAction
	{
		protected BLBansListForPlayer(TBan transport, IServer server)
			: base(transport, server)
		{
			// The column shows BLInitiator's name, while BanInfo below receives the raw initiator
			// name from the transport.
			this.Initiator = new BLInitiator(transport.initiator).Name;
			
			//Player
			this.Player = new BLPublicPlayerInfo(transport.player, server);
			
			this.PlayerLogin = Player.Login;
			this.PlayerId = Player.Guid;

			//Ban info
			this.BanDate = transport.banDate.GetDateTime();
			// BanEndDate stays null when the transport has no unban date.
			if (transport.unbanDate != null)
			{
				this.BanEndDate = transport.unbanDate.Value.PrepareDateTime();
			}

			// Stays null when there is no canceling initiator; string interpolation in
			// GetInformation then renders it as empty text.
			var cancelingInitiatorName = transport.cancelingInitiator != null ? new BLInitiator(transport.cancelingInitiator).Name : null;

			var unbanDate = transport.unbanDate.GetDateTime();

			this.BanInfo = new BLBanInfo(transport.guid, this.BanDate, unbanDate, transport.status, transport.type, transport.initiator.name,
				transport.adminMessage, transport.banMinutes, cancelingInitiatorName, transport.cancelingComment);

			var statuses = base.Constants.BanStatuses;
			var types = base.Constants.BanTypes;

			// These GUIDs go to GetInformation, while the status text below uses the status and
			// type stored in BanInfo.
			var status = transport.status.GetBaseGUID();
			var type = transport.type.GetBaseGUID();

			this.Status = this.GetStatusDetailsText(statuses, types, this.BanInfo.Status, this.BanInfo.Type, this.BanInfo);

			// Tournament row: the environment is the tournament, and Game always links to it.
			if (transport.tournamentCaption != null)
			{
				this.Tournament = new TournamentCaptionData(transport.tournamentCaption, server);
				
				this.EnvironmentName = this.Tournament.Name;
				this.EnvironmentId = this.Tournament.Id;
				this.Game = new LinkValue(this.Tournament, true);
			}
			else
			{
				var tableName = transport.tableName;
				
				this.EnvironmentName = tableName;
				this.EnvironmentId = transport.tableGuid.GetBaseGUID();
				this.GameSessionId = transport.gameSessionGuid.GetBaseGUID();
				// The table link is enabled only when a game session GUID is present; the
				// environment is the table.
				this.Game = new LinkValue(new BanCaptchaTableInfo(GameSessionId, tableName), GameSessionId != null);
			}

			this.Info = GetInformation(statuses, types, status, type, transport.banMinutes, transport.adminMessage.PrepareString(),
				cancelingInitiatorName, transport.cancelingComment.PrepareString());
			this.IsBoost = transport.boost;
		}

		[CommonCategory]
		[DisplayText("Initiator")]
		public string Initiator { get; }

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId => this.Player.ShortId;

		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerLogin { get; }

		[CommonCategory]
		[DisplayText("Ban issued")]
		[DisplayFormatString("G")]
		public DateTime BanDate { get; }

		[CommonCategory]
		[DisplayText("Ban ended")]
		[DisplayFormatString("G")]
		public DateTime? BanEndDate { get; }

		[CommonCategory]
		[DisplayText("Ban status")]
		public string Status { get; }

		[CommonCategory]
		[DisplayText("Game")]
		[ShowLinkButton("BAN_LIST_LINK")]
		public LinkValue Game { get; }

		[CommonCategory]
		[DisplayText("Ban info")]
		public string Info { get; }

		public bool IsBoost { get; }

		public BLBaseGUID GameSessionId { get; }

		public TournamentCaptionData Tournament { get; }

		public string EnvironmentName { get; }
		/// <summary>
		/// Ban/unban actions receive the tournament id or the table GUID as the entity, depending
		/// on which branch the constructor took.
		/// </summary>
		BLBaseGUID IDataForBunUnbanAction.EntityId => this.EnvironmentId;
		public BLBaseGUID EnvironmentId { get; }

		public BLBanInfo BanInfo { get; }
		IServer IDataForBunUnbanAction.Server => this.Server;

		public bool IsSessionClosed { get; }

		public bool IsStarted { get; }

		public BLBaseGUID PlayerId { get; }
		/// <summary>
		/// Protected so that BLBansList can read the face and build a player link from it.
		/// </summary>
		protected BLPublicPlayerInfo Player { get; }

		public override string GetCaption() => "Ban list";

		public override string[] GetOrderProperties() {
			return new[] {
				"Initiator", "ShortId", "PlayerLogin",
				"BanDate", "BanEndDate", "Status", "Game", "Info"
			};
		}

		protected BLBansListForPlayer()
		{
		}

		/// <summary>
		/// Adds an "until" time only for active bans that are not tournament kicks and that
		/// carry a duration. Example: banned 10:00 for 90 min shows
		/// "[until … 11:30]" in local time.
		/// </summary>
		private string GetStatusDetailsText(BLBanStatuses statuses, BLBanTypes types, BLBaseGUID currentStatus, BLBaseGUID type, BLBanInfo banInfo)
		{
			// The status name comes from the DYID_BAN_STATUS dictionary, keyed by the status GUID.
			var statusString = ServerDictionaries.GetDictionary("DYID_BAN_STATUS")[currentStatus];

			if (currentStatus.Equals(statuses.Active) && !type.Equals(types.KickFromTournament) && banInfo != null && banInfo.Minutes != null) {
				// The minutes are added to BanDate before the local conversion, so only the final
				// moment is converted.
				var untilDate = TimeZoneManager.Instance.GetLocal(banInfo.BanDate.AddMinutes(banInfo.Minutes.Value));
				statusString = $"{statusString} [until {untilDate:dd.MM.yyyy HH:mm}]";
			}

			return statusString;
		}

		/// <summary>
		/// Builds the multi-line "Ban info" text from the ban type, status, duration, message and
		/// cancel data.
		/// </summary>
		private static string GetInformation(BLBanStatuses statuses, BLBanTypes types, BLBaseGUID banStatus, BLBaseGUID banType,
			int? banMinutes, string adminMessage, string cancelingInitiatorName, string cancelingComment) {
			var infoBuilder = new StringBuilder();

			// For a kick only the kick line and an optional message appear; cancel and duration
			// lines are skipped even if their data is set.
			if (banType.Equals(types.KickFromTournament)) {
				infoBuilder.AppendLine("Kicked out of tournament");

				if (!string.IsNullOrEmpty(adminMessage)) {
					infoBuilder.AppendLine($"Message for player: '{adminMessage}'");
				}
			}
			else {
				// Example: a canceled 60-minute ban by X with comment "dup" and no message gives
				// "Canceled by X: 'dup'" and then "Banned for 60 min".
				if (banStatus.Equals(statuses.Canceled)) {
					var cancelStringPrefix = $"Canceled by {cancelingInitiatorName}";
					var cancelString = cancelStringPrefix;

					if (!string.IsNullOrEmpty(cancelingComment)) {
						cancelString = $"{cancelStringPrefix}: '{cancelingComment}'";
					}

					infoBuilder.AppendLine(cancelString);
				}

				if (banMinutes != null) {
					infoBuilder.AppendLine($"Banned for {banMinutes} min");
				}

				if (!string.IsNullOrEmpty(adminMessage)) {
					infoBuilder.AppendLine($"Message for player: '{adminMessage}'");
				}
			}

			// Each line ends with a newline. The result is empty for a ban that is not a kick and
			// has no cancel, minutes or message.
			return infoBuilder.ToString();
		}
	}
}
