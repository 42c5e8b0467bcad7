/*
 * Builds one read-only player row of the mailing list from a TMailingListRecord. The constructor
 * converts and copies every field once, while ShortId, Login and PlayerFullName are computed from
 * the stored Player each time they are read. The class implements IPlayerSummaryInfo, the input
 * type of the player group actions, through Player, PlayerGroups and GroupIds. GetOrderProperties
 * puts the Selection column first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
	/// <summary>
	/// Display row for one player in the mailing list; the selection flag comes from the server
	/// record so ticks survive a reload.
	/// </summary>
	[Serializable]
	[ClassVersion("1.0")]
	internal class BLMailingListRecord : BLSelectableBase, IPlayerSummaryInfo
	{
		#region Constructors

		/// <summary>
		/// The properties are get-only, so an instance made here keeps Player null, and reading
		/// ShortId, Login, PlayerFullName or GroupIds would throw.
		/// </summary>
		protected BLMailingListRecord() { }

		protected BLMailingListRecord(TMailingListRecord record, IServer server) : base(record, server)
		{
			// Player is converted first because Sex below reads Player.Sex, and reading it before
			// this assignment would dereference null.
			Player = TLConverter.GetPlayer(record.player, server);
			PlayerEmail = record.playerEmail;
			RegistrationDate = TLConverterBase.GetDateTimeNullable(record.registrationDate);
			Balance = TLConverter.GetMoney(record.balance, false);
			NotLoggedInDays = record.notLoggedInDays;
			Deposits = record.deposits;
			// A missing attribute list stays null rather than becoming empty, because of the
			// null-conditional Select.
			PlayerAttributes = record.playerAttributes?.Select(attribute => new PlayerAttribute(attribute, server)).ToList();
			Sex = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_PLAYER_SEXTYPE", server, Player.Sex, true);
			// Group membership arrives as three lists (simple, permanently included and
			// permanently excluded), and BLPlayerGroupsInfo combines them.
			PlayerGroups = new BLPlayerGroupsInfo(record.simplyIncludedInGroups, record.permanentlyIncludedInGroups, record.permanentlyExcludedFromGroups, server);
			// Selection is the BLSelectableBase flag that the invert action reads to compute each
			// record's new state.
			Selection = record.selection;
		}

		#endregion

		#region Properties

		public BLPlayer Player { get; }

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(Registrators.FeatureKeys.SHORT_ID)]
		public ShortId ShortId => Player.ShortId;

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink Login => new PlayerExplorerLink(Player);

		[CommonCategory]
		[DisplayText("Player attributes")]
		public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; }

		[CommonCategory]
		[DisplayText("Email")]
		public string PlayerEmail { get; }

		[CommonCategory]
		[DisplayText("Registration date")]
		public DateTime? RegistrationDate { get; }

		[CommonCategory]
		[DisplayText("Full name")]
		public string PlayerFullName => Player.FullName;

		[CommonCategory]
		[DisplayText("Sex")]
		[Feature(Registrators.FeatureKeys.SEX)]
		public TypesSelector Sex { get; }

		[CommonCategory]
		[DisplayText("Balance")]
		[EditMaskString(EditMaskKeys.money)]
		public Money Balance { get; }

		[CommonCategory]
		[DisplayText("Not logged in, days")]
		public long NotLoggedInDays { get; }

		[CommonCategory]
		[DisplayText("Number of deposits")]
		[Feature(Registrators.FeatureKeys.DEPOSITS)]
		public long Deposits { get; }

		public BLPlayerGroupsInfo PlayerGroups { get; }

		/// <summary>
		/// Reads through PlayerGroups, which the constructor always assigns.
		/// </summary>
		public IReadOnlyList<BLBaseGUID> GroupIds => PlayerGroups.GroupIds;

		#endregion

		#region Overriding methods and properties

		public override string GetCaption()
		{
			return "Player Mailing Record";
		}

		public override string[] GetOrderProperties()
		{
			// Eleven columns. Player, PlayerGroups and GroupIds are not in the list.
			return new[]
			{
				nameof(Selection),
				nameof(ShortId),
				nameof(Login),
				nameof(PlayerAttributes),
				nameof(PlayerEmail),
				nameof(RegistrationDate),
				nameof(PlayerFullName),
				nameof(Sex),
				nameof(Balance),
				nameof(NotLoggedInDays),
				nameof(Deposits)
			};
		}

		#endregion
	}
}
