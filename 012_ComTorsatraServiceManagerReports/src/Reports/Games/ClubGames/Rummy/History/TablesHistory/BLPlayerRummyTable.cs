/*
 * Turns a TRummySession transport record into one row of the player rummy table history report.
 * The constructor converts money, dates and ids through TLConverter, then looks up the game and
 * its wallet in the per-server SessionDataCache to get the currency code and wallet type. It also
 * derives the hands link, the CAPTCHA flag and the status text, and all fields are read-only
 * afterwards. The attributed properties give captions, formats and summaries, GetOrderProperties
 * sets column order, and ConverToTransport writes the values back into a new TRummySession.
 */
using System;



using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
  [Serializable]
  [ClassVersion("1.14")]
  internal class BLPlayerRummyTable : BLReportBaseEditable<TRummySession>
  {
    private readonly DateTime finishDate;
    private readonly BLBaseGame game;
    private readonly string currencyCode;
    private readonly int hands;
    /// <summary>
    /// Wraps the hand count with a flag that controls whether the Hands link is active.
    /// </summary>
    private readonly NumericLinkValue handsLink;
    private readonly int limit;
    private readonly string name;
    private readonly string userAgents;
    private readonly DateTime startDate;
    private readonly BLDecimalPair stakeFee;
    /// <summary>
    /// Used only by ConverToTransport; no property exposes it.
    /// </summary>
    private readonly Money playersBets;
    private readonly Money playersRake;
    private readonly Money playersStake;
    private readonly Money playersPayOff;
    private readonly Money playersWin;
    private readonly Money initialBalance;
    private readonly Money closingBalance;
    private readonly Money compPoints;
    private readonly BLBaseGUID tableId;
    private readonly string status;

    protected BLPlayerRummyTable(TRummySession info, IServer server)
      : base(info, server)
    {
      // Each money amount is converted with the same false flag.
      this.playersBets = TLConverter.GetMoney(info.bets, false);
      this.playersStake = TLConverter.GetMoney(info.stake, false);
      this.playersRake = TLConverter.GetMoney(info.rake, false);
      this.playersPayOff = TLConverter.GetMoney(info.payOff, false);
      this.playersWin = TLConverter.GetMoney(info.win, false);
      this.initialBalance = TLConverter.GetMoney(info.initialBalance, false);
      this.closingBalance = TLConverter.GetMoney(info.closingBalance, false);
      this.compPoints = TLConverter.GetMoney(info.compPoints, false);
      this.finishDate = TLConverterBase.GetDateTime(info.finishDate);
      // Game and wallet details come from the session data cached for this server, keyed by the
      // session's game name.
      BLSessionData blSessionData = SessionDataCache.Instance[server];
      this.game = blSessionData.GamesConfig.RummyGamesDictionary[info.gameName];
      BLBaseGUID wallet = this.game.Wallet;
      this.currencyCode = blSessionData.GetWalletCurrencyCode(wallet);
      this.limit = info.scoreLimit;
      this.startDate = TLConverterBase.GetDateTime(info.startDate);
      BLWalletType walletType = blSessionData.GetWalletType(wallet);
      this.hands = info.hands;
      // The link is active only when there are hands and the wallet type has the External flag: 5
      // hands in an external wallet gives an active link, while 0 hands never does.
      this.handsLink = new NumericLinkValue(this.hands, this.hands != 0 && walletType.WalletAttribute.HasFlag((Enum) WalletAttribute.External));
      // Stake is the first value of the pair and fee the second; ConverToTransport reads them back
      // as From and To.
      this.stakeFee = TLConverter.GetDecimalPair(info.tableStake, info.tableFee);
      this.name = info.tableName;
      this.tableId = TLConverterBase.GetBaseGUID(info.tableId);
      this.userAgents = info.userAgents;
      Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.BLCaptcha captcha = TLConverter.GetCaptcha(info.captcha);
      // Only records whether a CAPTCHA exists; the converted object itself is not kept.
      this.HasCaptcha = captcha != null;
      // Status depends on whether the raw finish date has a value, not on the converted DateTime.
      this.status = info.finishDate.HasValue ? "Finished" : "In progress";
      this.UiReferrer = info.uiReferrer;
    }

    /// <summary>
    /// Leaves every field at its default value.
    /// </summary>
    protected BLPlayerRummyTable()
    {
    }

    /// <summary>
    /// Uses format string "G", while StartDate uses "g".
    /// </summary>
    [CommonCategory]
    [DisplayText("Finish date")]
    [DisplayFormatString("G")]
    public DateTime FinishDate
    {
      get
      {
        return this.finishDate;
      }
    }

    [CommonCategory]
    [DisplayText("Game")]
    public string GameType
    {
      get
      {
        return this.game.Caption;
      }
    }

    /// <summary>
    /// Shows a "Hands" link button and is summed in the report summary.
    /// </summary>
    [CommonCategory]
    [DisplayText("Hands")]
    [ShowLinkButton("Hands")]
    [Summary(SummaryType.Sum)]
    public NumericLinkValue Hands
    {
      get
      {
        return this.handsLink;
      }
    }

    [CommonCategory]
    [DisplayText("Stake + Fee")]
    public BLDecimalPair StakeFee
    {
      get
      {
        return this.stakeFee;
      }
    }

    [CommonCategory]
    [DisplayText("Currency")]
    public string MoneyType
    {
      get
      {
        return this.currencyCode;
      }
    }

    [CommonCategory]
    [DisplayText("Name")]
    public string Name
    {
      get
      {
        return this.name;
      }
    }

    [CommonCategory]
    [DisplayText("Limit")]
    public int Limit
    {
      get
      {
        return this.limit;
      }
    }

    [CommonCategory]
    [DisplayText("Start date")]
    [DisplayFormatString("g")]
    public DateTime StartDate
    {
      get
      {
        return this.startDate;
      }
    }

    [CommonCategory]
    [DisplayText("Bets")]
    [EditMaskString(EditMaskKeys.MoneyEdit)]
    public Money PlayersBets
    {
      get
      {
        return this.playersBets;
      }
    }

    [CommonCategory]
    [DisplayText("Wins")]
    [EditMaskString(EditMaskKeys.MoneyEdit)]
    public Money PlayersWin
    {
      get
      {
        return this.playersWin;
      }
    }

    [CommonCategory]
    [DisplayText("Payout")]
    [EditMaskString(EditMaskKeys.MoneyEdit)]
    public Money PlayersPayOff
    {
      get
      {
        return this.playersPayOff;
      }
    }

    [CommonCategory]
    [DisplayText("Rake")]
    [EditMaskString(EditMaskKeys.MoneyEdit)]
    public Money PlayersRake
    {
      get
      {
        return this.playersRake;
      }
    }

    [CommonCategory]
    [DisplayText("Closing balance")]
    public Money ClosingBalance
    {
      get
      {
        return this.closingBalance;
      }
    }

    [CommonCategory]
    [DisplayText("User agent")]
    public string UserAgents
    {
      get
      {
        return this.userAgents;
      }
    }

    [CommonCategory]
    [DisplayText("Initial balance")]
    public Money InitialBalance
    {
      get
      {
        return this.initialBalance;
      }
    }

    /// <summary>
    /// Shown only when the COMP_POINTS feature applies.
    /// </summary>
    [CommonCategory]
    [DisplayText("Comp points")]
    [Feature(new FeatureKeys[] { FeatureKeys.COMP_POINTS })]
    public Money CompPoints
    {
      get
      {
        return this.compPoints;
      }
    }

    /// <summary>
    /// The status cell carries the CAPTCHA history link button.
    /// </summary>
    [CommonCategory]
    [DisplayText("Status")]
    [ShowLinkButton("CAPTCHA_HISTORY_LINK")]
    public string Status
    {
      get
      {
        return this.status;
      }
    }

    /// <summary>
    /// The only settable property; the constructor fills it from the session's uiReferrer.
    /// </summary>
    [CommonCategory]
    [DisplayText("UI referrer")]
    public string UiReferrer { get; set; }

    /// <summary>
    /// Has no display attributes and is absent from GetOrderProperties.
    /// </summary>
    public BLBaseGUID TableId
    {
      get
      {
        return this.tableId;
      }
    }

    /// <summary>
    /// Get-only; assigned once in the constructor.
    /// </summary>
    public bool HasCaptcha { get; }

    /// <summary>
    /// Writes back only these fields; table id, user agents, CAPTCHA and UI referrer are not part
    /// of the result. Stake and fee return to tableStake and tableFee from StakeFee.From and
    /// StakeFee.To.
    /// </summary>
    protected override TRummySession ConverToTransport()
    {
      return new TRummySession()
      {
        bets = TLConverter.PrepareMoney(new Money?(this.playersBets)), 
        rake = TLConverter.PrepareMoney(new Money?(this.playersRake)), 
        stake = TLConverter.PrepareMoney(new Money?(this.playersStake)), 
        payOff = TLConverter.PrepareMoney(new Money?(this.playersPayOff)), 
        win = TLConverter.PrepareMoney(new Money?(this.playersWin)), 
        initialBalance = TLConverter.PrepareMoney(new Money?(this.initialBalance)), 
        closingBalance = TLConverter.PrepareMoney(new Money?(this.closingBalance)), 
        startDate = TLConverter.PrepareDateTime(this.startDate), 
        finishDate = TLConverter.PrepareDateTime(this.finishDate), 
        gameName = this.game.Name, 
        scoreLimit = this.limit, 
        hands = this.hands, 
        tableFee = TLConverter.PrepareMoney(this.StakeFee.To), 
        tableName = this.name, 
        tableStake = TLConverter.PrepareMoney(this.StakeFee.From), 
        compPoints = TLConverter.PrepareMoney(new Money?(this.compPoints))
      };
    }

    public override string GetCaption()
    {
      return "Rummy Table History";
    }

    /// <summary>
    /// Sets the column order for all 18 displayed properties.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[18]
      {
        "StartDate",
        "FinishDate",
        "MoneyType",
        "GameType",
        "Limit",
        "StakeFee",
        "Name",
        "Hands",
        "PlayersRake",
        "CompPoints",
        "InitialBalance",
        "PlayersBets",
        "PlayersWin",
        "PlayersPayOff",
        "ClosingBalance",
        "Status",
        "UserAgents",
        "UiReferrer"
      };
    }
  }
}
