/*
 * Turns one transport record of casino game configuration and statistics into a report row. The
 * constructor looks up the game definition by name in the session's casino game dictionary and
 * keeps it, so GameName, GameId and GameOptions read from that definition. Money and decimal
 * fields are converted from the transport. The currency code comes from the row's wallet, and the
 * category name comes from the game's filter category. EditGameAction reads Guid and Wallet from
 * this row to open the settings window.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	[ClassVersion("1.13")]
	internal class CasinoGamesReport : BLReportBase
	{
		private readonly BLBaseGame game;
		private readonly int sessionsCount;

		// ReSharper disable once MemberCanBeProtected.Local
		public CasinoGamesReport(
			TCasinoGameConfigAndStats transport,
			IServer server) : base(transport, server)
		{
			// The transport's game name is the key into the casino games dictionary, and later
			// properties read from this entry.
			game = SessionData.GamesConfig.CasinoGamesDictionary[transport.gameName];

			Caption = transport.tableName;
			Bet = TLConverter.GetMoney(transport.bet);
			GainLossAmount = TLConverter.GetMoney(transport.gainLossAmount);
			GameBank = TLConverter.GetMoney(transport.gameBank);
			RealPayoutPercent = TLConverter.GetDecimal(transport.realPayoutPercent);
			sessionsCount = transport.sessionsCount;
			Win = TLConverter.GetMoney(transport.win);
			JPWin = TLConverter.GetMoney(transport.jackpotWin);
			// When the payout flag is off, PayoutPercent stays null. Otherwise a fraction such as
			// 0.955 becomes 95.5, formatted with one decimal by the current culture.
			if (transport.usePayoutPercent)
			{
				PayoutPercent = (transport.payoutPercent * 100d).ToString("n1");
			}

			Wallet = TLConverterBase.GetBaseGUID(transport.wallet);
			CurrencyCode = SessionData.GetWalletCurrencyCode(Wallet);
			// An empty or null face is shown as "All".
			Face = string.IsNullOrEmpty(transport.face) ? "All" : TLConverter.PrepareString(transport.face);

			// Image is left null for missing or zero-length image data.
			if (transport.imageValue != null && transport.imageValue.Any())
			{
				Image = new CasinoGamesAppearance.ImageContent(transport.imageValue);
			}

			var filterCategoryById = SessionData.GamesConfig.GameFilterCategories;
			// The category name comes from the filter categories table, looked up by the game's
			// own filter category.
			Category = filterCategoryById[game.FilterCategory].Name;
		}

		protected CasinoGamesReport()
		{
		}

		[DisplayText("Bet")]
		[CommonCategory]
		[EditMaskString(EditMaskKeys.Money)]
		public Money Bet { get; }


		[DisplayText("Gain/Loss amount")]
		[CommonCategory]
		[EditMaskString(EditMaskKeys.Money)]
		public Money GainLossAmount { get; }

		[DisplayText("Game bank")]
		[CommonCategory]
		[EditMaskString(EditMaskKeys.Money)]
		[FeatureNot(FeatureKeys.CASINO_GAMES_NATURAL)]
		public Money GameBank { get; }

		[DisplayText("Image")]
		[CommonCategory]
		public CasinoGamesAppearance.ImageContent Image { get; set; }


		public string GameName => game.Name;


		public BLBaseGUID GameId => game.Guid;


		public IReadOnlyList<BLBaseGUID> GameOptions => game.Options;

		[DisplayText("Game name")]
		[CommonCategory]
		public string Caption { get; }

		[DisplayText("Category")]
		[CommonCategory]
		public string Category { get; set; }

		[DisplayText("Faces")]
		[CommonCategory]
		public string Face { get; }

		[DisplayText("Payout %")]
		[CommonCategory]
		public string PayoutPercent { get; }

		[DisplayText("Real payout %")]
		[CommonCategory]
		[EditMaskString(EditMaskKeys.Percent)]

		public decimal RealPayoutPercent { get; }

		[DisplayText("Sessions")]
		[ShowLinkButton("GO_TO_SESSION")]
		[CommonCategory]
		public LinkValue SessionsCount => new LinkValue(sessionsCount, sessionsCount != 0);

		[DisplayText("Win")]
		[CommonCategory]
		[EditMaskString(EditMaskKeys.Money)]
		public Money Win { get; }

		[DisplayText("JP win")]
		[CommonCategory]
		public Money JPWin { get; }

		[DisplayText("Currency")]
		[CommonCategory]
		[RowCurrencyColumn]
		public string CurrencyCode { get; }

		public BLBaseGUID Wallet { get; }

		public override string GetCaption() => "Games List";


		/// <summary>
		/// Gives the display order of the columns by property name. Each name must match a property
		/// of this class.
		/// </summary>
		public override string[] GetOrderProperties() => new[]
		{
				"Image", "Caption", "Category", "Face", "CurrencyCode", "SessionsCount", "PayoutPercent", "GameBank", "Bet", "Win", "JPWin", "GainLossAmount",
				"RealPayoutPercent"
			};
	}
}
