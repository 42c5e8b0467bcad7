/*
 * Describes one read-only report row of a simulator strategy's expense summary, built once from a
 * TBotStrategyExpenses transport. Money amounts go through TLConverter.GetMoney. Status and type
 * become TypesSelector values looked up in server dictionaries. The currency code is read from the
 * session cache for the transport's wallet. GetOrderProperties and DefaultExplorer refer to
 * properties by name string, so they must be kept in step with any renamed property.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.SimulatorStrategiesExpenses
{
  /// <summary>
  /// Simulator Strategies Expense report (per single sim strategy line).
  /// </summary>
  [ReportWithSingleCurrency]
  [ClassVersion("1.5")]
  class BLSimulatorStrategiesExpense : BLReportBase
  {
    #region Properties

    private readonly string face;

    private readonly TypesSelector strategyType;

    private readonly string strategyName;

    private readonly TypesSelector status;

    /// <summary>
    /// The five money fields, like the other fields, are only set by the transport constructor. The
    /// reflection constructor leaves them at their defaults.
    /// </summary>
    private readonly Money openingBalance;

    private readonly Money winLoss;

    private readonly Money adjustments;

    private readonly Money turnover;

    private readonly Money closingBalance;

    private readonly string currencyCode;

    #endregion
    #region Public Properties

    /// <summary>
    /// Face of the strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Face")]
    [Feature(FeatureKeys.DANISH_SLOT)]
    public string Face
    {
      get
      {
        return face;
      }
    }

    /// <summary>
    /// Type of the strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Strategy type")]
    public TypesSelector StrategyType
    {
      get
      {
        return strategyType;
      }

    }

    /// <summary>
    /// Name of the strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Strategy name")]
    [ShowLinkButton]
    public StrategyExplorerLink StrategyName
    {
      get
      {
        // Builds a new link on each read from the inherited Guid of this row plus the stored name.
        // DefaultExplorer and the column order refer to this property as "StrategyName".
        return new StrategyExplorerLink(Guid, strategyName);
      }
    }

    /// <summary>
    /// Status of the strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Status")]
    public TypesSelector Status
    {
      get
      {
        return status;
      }
    }

    /// <summary>
    /// Balance of the simulator strategy at the time when we begin to count the summary.
    /// </summary>
    [CommonCategory]
    [DisplayText("Opening balance")]
    [EditMaskString(EditMaskKeys.CURRENCY_SIGNED_EDIT_MASK)]
    public Money OpeningBalance
    {
      get
      {
        return openingBalance;
      }
    }

    /// <summary>
    /// An amount of the win-loss transactions.
    /// </summary>
    [CommonCategory]
    [DisplayText("Win-loss")]
    [EditMaskString(EditMaskKeys.CURRENCY_SIGNED_EDIT_MASK)]
    public Money WinLoss
    {
      get
      {
        return winLoss;
      }
    }

    /// <summary>
    /// Adjustments.
    /// </summary>
    [CommonCategory]
    [DisplayText("Adjustments")]
    [EditMaskString(EditMaskKeys.CURRENCY_SIGNED_EDIT_MASK)]
    public Money Adjustments
    {
      get
      {
        return adjustments;
      }
    }

    /// <summary>
    /// Turnover of the simulator strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Turnover")]
    [EditMaskString(EditMaskKeys.CURRENCY_SIGNED_EDIT_MASK)]
    public Money Turnover
    {
      get
      {
        return turnover;
      }
    }

    /// <summary>
    /// Closing balance of the simulator strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Closing balance")]
    [EditMaskString(EditMaskKeys.CURRENCY_SIGNED_EDIT_MASK)]
    public Money ClosingBalance
    {
      get
      {
        return closingBalance;
      }
    }

    /// <summary>
    /// Wallet currency code.
    /// </summary>
    [CommonCategory]
    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public string CurrencyCode
    {
      get
      {
        return currencyCode;
      }
    }

    #endregion
    #region Public Methods

    public override string GetCaption()
    {
      return "Simulator Strategies Expense";
    }

    /// <summary>
    /// Must match the name of a property of this class. Renaming StrategyName without changing this
    /// string breaks the default explorer link.
    /// </summary>
    public override string DefaultExplorer => "StrategyName";

    /// <summary>
    /// Properties order.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      // Each string must equal a property name, and the order here is the column order. For
      // example, CurrencyCode comes fourth even though it is declared last.
      return new string[]
      {
                "Face",
                "StrategyType",
                "StrategyName",
                "CurrencyCode",
                "Status",
                "OpeningBalance",
                "WinLoss",
                "Adjustments",
                "Turnover",
                "ClosingBalance"
      };
    }

    #endregion
    #region Constructor

    //reflect
    protected BLSimulatorStrategiesExpense()
    {
    }

    // From TBotStrategyExpenses object
    protected BLSimulatorStrategiesExpense(TBotStrategyExpenses transport, IServer server)
      : base(transport, server)
    {
      // By now base(transport, server) has already run, so the inherited Guid is set.
      this.face = transport.face;
      this.adjustments = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.adjustments, false);
      this.turnover = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.turnover, false);
      // The win-loss value comes from the transport's gamesWinLoss field, not from a field with
      // the same name.
      this.winLoss = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.gamesWinLoss, false);
      this.closingBalance = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.closingBalance, false);
      this.openingBalance = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.openingBalance, false);
      // Status and type are resolved through dictionaries fetched with the given server, keyed by
      // the DYID strings passed here. The filter's strategy type selector uses the same type key.
      this.status = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_STATUS", server, transport.strategyStatus);
      this.strategyName = transport.strategyName;
      this.strategyType = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_TYPE", server, transport.strategyType);
      // The currency code depends on SessionDataCache holding an entry for this server. The wallet
      // id is wrapped in BLBaseGUID to look it up.
      this.currencyCode = Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.wallet));
    }

    #endregion
  }
}
