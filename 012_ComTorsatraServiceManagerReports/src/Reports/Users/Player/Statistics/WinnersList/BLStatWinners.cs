/*
 * Row of the winners report. The constructor resolves the player and copies the game count and
 * four money amounts from the transport. The getters derive the short ID, the link and the face
 * from the stored player, with null fallbacks. GetOrderProperties fixes the column order, and
 * DefaultExplorer points at the player link column.
 */
using Com.Torsatra.ServiceManager.BaseUI;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.WinnersList
{
	[ClassVersion("1.6")]
	internal class BLStatWinners : BLReportBase
	{
		/// <summary>
		/// Null when the row is built through the parameterless constructor, so every getter that
		/// reads the player checks it first.
		/// </summary>
		private readonly BLPlayer player;

		protected BLStatWinners()
		{
		}

		public BLStatWinners(TWinnersLosersStat winnersStat, IServer server)
			: base(winnersStat, server)
		{
			player = TLConverter.GetPlayer(winnersStat.player, server);

			GameCount = winnersStat.gameCount;
			// All four amounts go through GetMoney with the same false flag, so they are converted
			// alike.
			Bets = TLConverter.GetMoney(winnersStat.bets, false);
			Payouts = TLConverter.GetMoney(winnersStat.payouts, false);
			// Income is filled from the transport's incomeLoss field.
			Income = TLConverter.GetMoney(winnersStat.incomeLoss, false);
			Rake = TLConverter.GetMoney(winnersStat.rake, false);
		}

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId
		{
			get { return player?.ShortId; }
		}

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerAccount
		{
			get { return player == null ? null : new PlayerExplorerLink(player, player.IdentifyName); }
		}

		[DescriptionText("The number of games the player has played for the reporting period")]
		[CommonCategory]
		[DisplayText("Number of played games")]
		public long GameCount { get; private set; }

		[DescriptionText("The number of bets the player has made for the reporting period")]
		[CommonCategory]
		[DisplayText("Bets")]
		[EditMaskString(EditMaskKeys.MaskKeyCommonMoney)]
		public Money Bets { get; private set; }

		[DescriptionText("Player payouts for the reporting period")]
		[CommonCategory]
		[DisplayText("Payouts")]
		[EditMaskString(EditMaskKeys.MaskKeyCommonMoney)]
		public Money Payouts { get; private set; }

		[DescriptionText("Player income for the reporting period")]
		[CommonCategory]
		[DisplayText("Income")]
		[EditMaskString(EditMaskKeys.MaskKeyCommonMoney)]
		public Money Income { get; private set; }

		[CommonCategory]
		[DisplayText("Face")]
		public string Network
		{
			get { return player == null ? string.Empty : player.Network; }
		}

		/// <summary>
		/// Only this column is gated by the ring games feature, yet the constructor sets its value
		/// whatever the feature state.
		/// </summary>
		[CommonCategory]
		[DisplayText("Rake")]
		[Feature(FeatureKeys.RING_GAMES_BASE)]
		public Money Rake { get; private set; }

		public override string DefaultExplorer
		{
			get { return "PlayerAccount"; }
		}

		public override string GetCaption()
		{
			return "Winners";
		}

		/// <summary>
		/// The strings must name properties exactly. GameCount sits before the money columns, and
		/// Rake comes last.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"ShortId", "PlayerAccount", "Network", "GameCount", "Bets", "Payouts", "Income", "Rake"
			};
		}
	}
}
