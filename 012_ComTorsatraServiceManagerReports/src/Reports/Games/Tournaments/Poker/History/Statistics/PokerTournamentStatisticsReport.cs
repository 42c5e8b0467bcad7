/*
 * Turns one TPokerTournamentStatistics transport record into a read-only report row of one
 * player's tournament statistics for a buy-in. The protected constructor resolves the tournament
 * type, the game, the wallet and the gamer through server dictionaries, session data and the
 * server. It converts money and ratio fields and keeps the raw identifiers next to their display
 * text. Attributes on each property tell the report grid how to label, mask, sum or link the
 * column. GetOrderProperties fixes the column list by property name, and the descriptor class at
 * the end adds color formatters to the Net and ROI columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;

[ClassVersion("1.6")]
internal class PokerTournamentStatisticsReport : BLReportBase
{
    /// <summary>
    /// Every property here is get-only and is set only by the transport constructor, so this
    /// constructor leaves all of them at their defaults.
    /// </summary>
    public PokerTournamentStatisticsReport()
    {
    }

    /// <summary>
    /// Fills all properties from one transport record. The lookups depend on earlier results: the
    /// wallet type comes from the game entry found by gameName, and the currency comes from that
    /// wallet.
    /// </summary>
    protected PokerTournamentStatisticsReport(TPokerTournamentStatistics transport, IServer server) : base(transport,
        server)
    {
        // Both money fields are converted with GetMoney, and AmountWon is the column labelled Net.
        BuyInCost = transport.buyInCost.GetMoney();
        AmountWon = transport.amountWon.GetMoney();
        HandsWon = transport.handsWon;
        // The tournament type GUID is kept in TourneyType and is also turned into its display text
        // through the DYID_TOURNEY_TYPE server dictionary.
        var tourneyTypes = ServerDictionaries.GetDictionary("DYID_TOURNEY_TYPE");
        TourneyType = transport.tournamentType.GetBaseGUID();
        TourneyTypeString = tourneyTypes[TourneyType];
        // The game entry supplies the displayed Caption and the Name kept in GameName. Its Wallet,
        // not a transport field, decides the currency.
        var game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
        Game = game.Caption;
        GameName = game.Name;
        // Currency shows the wallet type's ShortName, while WalletId keeps its Guid.
        var walletType = SessionData.GetWalletType(game.Wallet);
        Currency = walletType.ShortName;
        WalletId = walletType.Guid;
        // When GetGamer returns null, PlayerLoginLink, PlayerNickname and PlayerId keep their
        // defaults, and the row carries no player.
        var gamer = transport.gamer.GetGamer(server);
        if (gamer != null)
        {
            PlayerLoginLink = new GamerExplorerLink(gamer);
            PlayerNickname = UserHelper.GetNickName(gamer);
            PlayerId = gamer.UserId;
        }

        Seats = transport.seats;
        Hands = transport.hands;
        // Ratio statistics are only converted with GetDecimal. No rounding or scaling happens
        // here; the numeric edit mask on each property handles display.
        Pfr = transport.pfr.GetDecimal();
        Vpip = transport.vpip.GetDecimal();
        WentToSd = transport.wentToSd.GetDecimal();
        WonAtSd = transport.wonAtSd.GetDecimal();
        AttSteal = transport.attSteal.GetDecimal();
        Call3Bet = transport.call3Bet.GetDecimal();
        CallPostF = transport.callPostF.GetDecimal();
        Fold3Bet = transport.fold3Bet.GetDecimal();
        FoldPfAfterR = transport.foldPfAfterR.GetDecimal();
        FoldPostF = transport.foldPostF.GetDecimal();
        FoldSteal = transport.foldSteal.GetDecimal();
        HandsWonPercent = transport.handsWonPercent.GetDecimal();
        RaiseFCBet = transport.raiseFCBet.GetDecimal();
        RaisePostF = transport.raisePostF.GetDecimal();
        ThreeBetPf = transport.threeBetPF.GetDecimal();
        CbetFlop = transport.cbetFlop.GetDecimal();
        TotalAf = transport.totalAF.GetDecimal();
        Roi = transport.roi.GetDecimal();
        BbFoldSteal = transport.bbFoldSteal.GetDecimal();
        BtnFold3Bet = transport.btnFold3Bet.GetDecimal();
        Fold4Bet = transport.fold4Bet.GetDecimal();
        Fold5Bet = transport.fold5Bet.GetDecimal();
        SbFoldSteal = transport.sbFoldSteal.GetDecimal();
        StealFromBtn = transport.stealFromBtn.GetDecimal();
        StealFromCo = transport.stealFromCO.GetDecimal();
        // The second argument is tournaments > 0. A count of 0 gives a NumericLinkValue with the
        // flag false, and a count of 3 gives one with the flag true.
        var tournaments = transport.tournamentsCount;
        Tournaments = new NumericLinkValue(tournaments, tournaments > 0);
    }

    [CommonCategory]
    [DisplayText("Buy-in cost")]
    public Money BuyInCost { get; }

    [CommonCategory]
    [DisplayText("Net")]
    public Money AmountWon { get; }

    [CommonCategory]
    [DisplayText("Game type")]
    public string TourneyTypeString { get; }

    [CommonCategory]
    [DisplayText("Game")]
    public string Game { get; }

    [CommonCategory]
    [DisplayText("Currency")]
    public string Currency { get; }

    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public GamerExplorerLink PlayerLoginLink { get; }

    [CommonCategory]
    [DisplayText("Nickname")]
    public string PlayerNickname { get; }

    [CommonCategory]
    [DisplayText("PFR")]
    [DescriptionText("Preflop raise")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Pfr { get; }

    [CommonCategory]
    [DisplayText("Seats")]
    public int Seats { get; }

    /// <summary>
    /// Summary Sum totals this column across rows, as it also does for HandsWon.
    /// </summary>
    [CommonCategory]
    [DisplayText("Hands")]
    [Summary(SummaryType.Sum)]
    public int Hands { get; }

    [CommonCategory]
    [DisplayText("VPIP")]
    [DescriptionText("Voluntary put $ in pot")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Vpip { get; }

    [CommonCategory]
    [DisplayText("WTSD")]
    [DescriptionText("Went to showdown")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal WentToSd { get; }

    [CommonCategory]
    [DisplayText("WSD")]
    [DescriptionText("Won at showdown")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal WonAtSd { get; }

    [CommonCategory]
    [DisplayText("Att to steal")]
    [DescriptionText("Attempt to steal SB/BB")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal AttSteal { get; }

    [CommonCategory]
    [DisplayText("Call 3Bet")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Call3Bet { get; }

    [CommonCategory]
    [DisplayText("Calls post-flop")]
    [DescriptionText("Call total")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal CallPostF { get; }

    [CommonCategory]
    [DisplayText("Fold to 3Bet")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Fold3Bet { get; }

    [CommonCategory]
    [DisplayText("Fold PF after R")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal FoldPfAfterR { get; }

    [CommonCategory]
    [DisplayText("Folds post-flop")]
    [DescriptionText("Fold total")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal FoldPostF { get; }

    [CommonCategory]
    [DisplayText("Fold to steal")]
    [DescriptionText("Fold SB/BB to steal")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal FoldSteal { get; }

    [CommonCategory]
    [DisplayText("Hands won")]
    [Summary(SummaryType.Sum)]
    public int HandsWon { get; }

    [CommonCategory]
    [DisplayText("Hands won %")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal HandsWonPercent { get; }

    [CommonCategory]
    [DisplayText("Raise F Cbet")]
    [DescriptionText("Raised flop continuation bet")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal RaiseFCBet { get; }

    [CommonCategory]
    [DisplayText("Raises post-flop")]
    [DescriptionText("Raises total")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal RaisePostF { get; }

    [CommonCategory]
    [DisplayText("3Bet PF")]
    [DescriptionText("3bet preflop")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal ThreeBetPf { get; }

    [CommonCategory]
    [DisplayText("Cbet Flop")]
    [DescriptionText("Continuation bet flop")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal CbetFlop { get; }

    [CommonCategory]
    [DisplayText("Total AF")]
    [DescriptionText("Total aggression factor")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal TotalAf { get; }

    [CommonCategory]
    [DisplayText("ROI")]
    [DescriptionText("Return on investment")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Roi { get; }

    [CommonCategory]
    [DisplayText("BB fold to steal")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal BbFoldSteal { get; }

    [CommonCategory]
    [DisplayText("BTN fold to 3bet")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal BtnFold3Bet { get; }

    [CommonCategory]
    [DisplayText("Fold to 4Bet")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Fold4Bet { get; }

    [CommonCategory]
    [DisplayText("Fold to 5Bet")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal Fold5Bet { get; }

    [CommonCategory]
    [DisplayText("SB fold to steal")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal SbFoldSteal { get; }

    [CommonCategory]
    [DisplayText("Steal from BTN")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal StealFromBtn { get; }

    [CommonCategory]
    [DisplayText("Steal from CO")]
    [EditMaskString(EditMaskKeys.Numeric)]
    public decimal StealFromCo { get; }

    /// <summary>
    /// Uses DescriptionText instead of DisplayText, and the ShowLinkButton attribute carries a link
    /// key in place of the bare form used on PlayerLoginLink.
    /// </summary>
    [CommonCategory]
    [DescriptionText("Tournaments")]
    [ShowLinkButton("POKER_TOURNAMENT_STATISTICS_HISTORY_REPORT_LINK")]
    public NumericLinkValue Tournaments { get; }

    /// <summary>
    /// These four properties have no display attributes and are not in GetOrderProperties. They
    /// keep the raw GUIDs and game name behind the captions shown in the row.
    /// </summary>
    public BLBaseGUID PlayerId { get; }
    public string GameName { get; }
    public BLBaseGUID TourneyType { get; }
    public BLBaseGUID WalletId { get; }

    public override string GetCaption()
    {
        return "Tournament statistics by buy-in";
    }

    /// <summary>
    /// The entries are plain strings that the compiler does not check, so renaming a property
    /// without updating this array leaves a name here that matches nothing.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            "PlayerLoginLink", "PlayerNickname", "TourneyTypeString", "Game", "BuyInCost", "Currency",
            "Seats", "Tournaments", "AmountWon", "Roi", "Hands", "Vpip", "Pfr", "ThreeBetPf", "AttSteal", "FoldSteal", "StealFromCo", "StealFromBtn", "SbFoldSteal", "BbFoldSteal", "BtnFold3Bet",
            "FoldPfAfterR", "CbetFlop", "RaiseFCBet", "Call3Bet", "Fold3Bet", "Fold4Bet", "Fold5Bet", "FoldPostF", "CallPostF", "RaisePostF", "TotalAf", "WentToSd", "WonAtSd"
        };
    }
}

/// <summary>
/// Attaches a MoneySingColorFormatter to the Money-typed AmountWon and a DecimalSingColorFormatter
/// to the decimal Roi, so each formatter matches its property's type.
/// </summary>
internal class PokerTournamentStatisticsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerTournamentStatisticsReport>
{
    public override void Configure()
    {
        WithProperty(pokerTournamentStatisticsReport => pokerTournamentStatisticsReport.AmountWon)
            .HasColorFormatter<MoneySingColorFormatter>();

        WithProperty(pokerTournamentStatisticsReport => pokerTournamentStatisticsReport.Roi)
            .HasColorFormatter<DecimalSingColorFormatter>();
    }
}
