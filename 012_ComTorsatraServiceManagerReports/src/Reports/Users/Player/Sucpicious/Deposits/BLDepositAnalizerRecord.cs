/*
 * Turns one TPlayerDeposit from the server into a read-only report row. The constructor converts
 * every transport field once: the player, the payment-system selector, the date, the ids, both
 * amounts, the promotions and the fraud flag. The getter-only properties then return those stored
 * values. PlayerAccount derives the login from the stored player on each read, and
 * GetOrderProperties fixes the column order by property name.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;



namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits
{
  [ClassVersion("1.12")]
  internal class BLDepositAnalizerRecord : BLReportBase
  {
    #region Fields

    /// <summary>
    /// Kept as the user object so that PlayerAccount can derive the login when it is read.
    /// </summary>
    private readonly BLUser player;

    #endregion

    #region Protected Constructors

    protected BLDepositAnalizerRecord()
    {
    }

    protected BLDepositAnalizerRecord(TPlayerDeposit info, IServer server) : base(info, server)
    {
      player = TLConverter.GetUser(info.player, server);
      // The transaction type arrives as an id and is resolved against the type list named by the
      // first argument.
      TransTypeSelector = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, info.transType);
      Date = TLConverterBase.GetDateTime(info.date);
      CCNum = info.ccNum;
      ExtID = info.externalId;
      IntID = TLConverterBase.GetBaseGUID(info.internalId);
      // The order amount keeps its currency, while the wallet amount is converted to plain Money.
      CurrencyAmount = new CurrencyMoney(info.currencyAmount);
      WalletAmount = TLConverter.GetMoney(info.walletAmount, false);
      // If the record has no promotions, PromoUsages stays null rather than an empty list, so
      // readers must allow for null.
      if (info.promoUsages != null)
      {
        PromoUsages = info.promoUsages
          .Select(promoUsageGuidAndType => new BLPromoUsageGuidAndType(promoUsageGuidAndType, server)).ToList();
      }
      // IsFraud also drives the red row colour that
      // DepositAnalizerRecordReportPropertiesDescriptor sets.
      IsFraud = info.fraud;
    }

    #endregion

    #region Public Properties

    [DisplayText("Player")]
    [CommonCategory]
    public string PlayerAccount => UserHelper.GetLogin(player);

    [DisplayText("Order amount")]
    [CommonCategory]
    [EditMaskString(EditMaskKeys.Money)]
    public CurrencyMoney CurrencyAmount { get; }

    [DisplayText("Top-up amount")]
    [CommonCategory]
    [EditMaskString(EditMaskKeys.Money)]
    public virtual Money WalletAmount { get; }

    [DisplayText("Payment means number")]
    [CommonCategory]
    [DescriptionText("Deposit payment means number")]
    public string CCNum { get; }

    [DisplayText("Date")]
    [CommonCategory]
    [DisplayFormatString("G")]
    [DescriptionText("Deposit date")]
    public DateTime Date { get; }

    [DisplayText("External ID")]
    [CommonCategory]
    [DescriptionText("Deposit external ID")]
    public string ExtID { get; }

    [DisplayText("Public ID")]
    [CommonCategory]
    [DescriptionText("Deposit public ID")]
    public BLBaseGUID IntID { get; }

    [DisplayText("Is fraud")]
    [CommonCategory]
    [DescriptionText("Is fraud deposit")]
    [DefaultHidden]
    public bool IsFraud { get; }

    [DisplayText("Payment system")]
    [CommonCategory]
    public TypesSelector TransTypeSelector { get; }

    /// <summary>
    /// Presented through the dedicated property descriptor registered in
    /// DepositAnalizerRecordReportPropertiesDescriptor.Configure.
    /// </summary>
    [DisplayText("Promotions")]
    [CommonCategory]
    [ShowLinkButton("PROMOTIONS_LINK")]
    public System.Collections.Generic.IReadOnlyList<BLPromoUsageGuidAndType> PromoUsages { get; }
    #endregion

    #region Public Methods

    public override string GetCaption()
    {
      return "Deposit";
    }


    public override string[] GetOrderProperties()
    {
      // WalletAmount comes before CurrencyAmount here, although it is declared after it.
      return new[]
             {
               "PlayerAccount", "TransTypeSelector", "Date", "CCNum", "ExtID", "IntID", "WalletAmount",
               "CurrencyAmount", "IsFraud", "PromoUsages"
             };
    }

    #endregion
  }
}
