/*
 * Turns one transport accounting record for a single game into a report row. The protected
 * constructor converts each money field through TLConverter, resolves the game and its category,
 * and stores them in get-only properties. Attributes on each property decide how the report shows
 * that column, how groups are summed and which features must be on. GetOrderProperties fixes the
 * column order. Rows are grouped by Category, and GetCaption reuses the game caption as the row
 * caption.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games
{
	[ReportWithSingleCurrency]
	[ClassVersion("1.9")]
	internal class BLGamesAccountingRecord : BLReportBase
	{
		protected BLGamesAccountingRecord(TGamesAccountingRecord record, IServer server) : base(record, server)
		{
			// The category arrives as a transport GUID. It is turned into a base GUID and used as
			// the key into the session's game filter categories to get a display name, so each
			// record depends on its category being present in that configuration.
			var category = TLConverterBase.GetBaseGUID(record.gameCategory);
			Category = SessionData.GamesConfig.GameFilterCategories[category].Name;
			Bets = TLConverter.GetMoney(record.bets);
			BonusBets = TLConverter.GetMoney(record.bonusBets);
			ClosingBalance = TLConverter.GetMoney(record.closingBalance);
			Game = new BLGame(record.game, server);
			// Name is copied from the game's caption, so Game must be built before this line.
			Name = Game.Caption;
			OpeningBalance = TLConverter.GetMoney(record.openingBalance);
			Payouts = TLConverter.GetMoney(record.payouts);
			GameBonusPayouts = TLConverter.GetMoney(record.gameBonusPayouts);
			TotalTurnover = TLConverter.GetMoney(record.totalTurnover);
			// Gain/loss is kept as a plain decimal percentage, not Money. Unlike the money columns
			// it has no summary format and uses a mask that allows negative values.
			GainLoss = TLConverter.GetDecimal(record.gainLossPercent);
			ActivitySimulator = TLConverter.GetMoney(record.activitySimulator);
    }

		/// <summary>
		/// Creates a row with every property left at null or its default value.
		/// </summary>
		protected BLGamesAccountingRecord()
		{
		}

		[CommonCategory]
		[DisplayText("Game")]
		[ShowLinkButton("GO_TO_FROM_ACCOUNTING_GAMES")]
		public string Name { get; }

		[CommonCategory]
		[DisplayText("Bets")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money Bets { get; }


		[CommonCategory]
		[DisplayText("including BM/GB bets")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money BonusBets { get; }


		[CommonCategory]
		[DisplayText("Closing balance")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money ClosingBalance { get; }


		[CommonCategory]
		[DisplayText("Opening balance")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money OpeningBalance { get; }


		[CommonCategory]
		[DisplayText("Wins")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money Payouts { get; }


		[CommonCategory]
		[DisplayText("including GB wins")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money GameBonusPayouts { get; }


		[CommonCategory]
		[DisplayText("Turnover")]
		[EditMaskString(EditMaskKeys.DecimalPositiveRatio)]
		[SummaryGroupFormat("{0}")]
		public Money TotalTurnover { get; }

		[CommonCategory]
		[DisplayText("Gain/Loss %")]
		[EditMaskString(EditMaskKeys.PercentageNegative)]
		public decimal GainLoss { get; }

		[CommonCategory]
		[DisplayText("Activity simulator")]
		[Feature(FeatureKeys.GAME_MACHINES, FeatureKeys.SIMULATOR)]
		[SummaryGroupFormat("{0}")]
		public Money ActivitySimulator { get; }

		[CommonCategory]
		[DisplayText("Category")]
		[GroupBy(0)]
		public string Category { get; }

		public BLGame Game { get; }

		public override string GetCaption() => Name;

		/// <summary>
		/// Gives the column order by property name. Category comes first, matching its GroupBy(0)
		/// grouping, and ClosingBalance comes last, after turnover.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof(Category),
				nameof(Name),
				nameof(OpeningBalance),
				nameof(Bets),
				nameof(BonusBets),
				nameof(Payouts),
				nameof(GameBonusPayouts),
				nameof(GainLoss),
        nameof(ActivitySimulator),
        nameof(TotalTurnover),
        nameof(ClosingBalance)
			};
		}
	}
}
