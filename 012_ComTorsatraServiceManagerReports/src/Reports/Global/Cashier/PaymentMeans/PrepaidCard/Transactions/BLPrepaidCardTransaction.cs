/*
 * Turns one prepaid card transaction received from the server into a read-only report row. The
 * constructor converts every transport field once: dates through TLConverterBase, the amount into
 * CurrencyMoney, the type through a dictionary lookup, and users through TLConverter. The
 * activator, owner and target owner become explorer links only when their conversion returns a
 * user, so those three properties may be null. The properties expose the stored values with their
 * display attributes, while GetOrderProperties and DefaultExplorer name properties by string to
 * set column order and the default explorer.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Transactions
{
  [Serializable]
  [ClassVersion("1.7")]
  internal class BLPrepaidCardTransaction : BLReportBase
  {
    private readonly string cardNumber;
    private readonly BLUser initiator;
    private readonly CurrencyMoney nominal;
    private readonly DateTime transactionDate;
    private readonly TypesSelector transactionType;
    private readonly DateTime expirationDate;
    private readonly string reason;

    private readonly UserExplorerLink activatorLink;
    private readonly UserExplorerLink ownerLink;
    private readonly UserExplorerLink targetOwnerLink;

    protected BLPrepaidCardTransaction(TPrepaidCardTransaction transport, IServer server)
      : base(transport, server)
    {
      this.expirationDate = TLConverterBase.GetDateTime(transport.expirationDate);
      this.reason = transport.reason;
      this.cardNumber = transport.cardNumber;
      this.initiator = TLConverter.GetUser(transport.initiator, server);
      this.nominal = new CurrencyMoney(transport.nominal);
      this.transactionDate = TLConverterBase.GetDateTime(transport.transactionDate);
      // The type is resolved against the same dictionary id that the transaction filter's Types
      // selector uses, so the ids a user filters by match the types shown here.
      this.transactionType = TLConverter.GetTypesSelector("DYID_PREPAID_CARD_TRANSACTION_TYPE", server,
                                                          transport.transactionType);

      // Each of the three users is converted on its own. When the conversion returns null the link
      // field stays null, and the matching property then yields null.
      BLUser activator = TLConverter.GetUser(transport.activator, server);
      if (activator != null)
      {
        this.activatorLink = new UserExplorerLink(activator, true);
      }

      BLUser owner = TLConverter.GetUser(transport.owner, server);
      if (owner != null)
      {
        this.ownerLink = new UserExplorerLink(owner, true);
      }

      BLUser targetOwner = TLConverter.GetUser(transport.targetOwner, server);
      if (targetOwner != null)
      {
        this.targetOwnerLink = new UserExplorerLink(targetOwner, true);
      }
    }

    [CommonCategory]
    [DisplayText("User")]
    [ShowLinkButton]
    public UserExplorerLink ActivatorLogin => this.activatorLink;

    [CommonCategory]
    [DisplayText("Card number")]
    public string CardNumber => this.cardNumber;

    /// <summary>
    /// Unlike the other user columns, the initiator has no explorer link; the login is read from
    /// the stored BLUser through UserHelper on every get.
    /// </summary>
    [CommonCategory]
    [DisplayText("Initiator")]
    public string InitiatorLogin => UserHelper.GetLogin(this.initiator);

    [CommonCategory]
    [DisplayText("Nominal")]
    public CurrencyMoney Nominal => this.nominal;

    [CommonCategory]
    [DisplayText("Date")]
    [DisplayFormatString("G")]
    public DateTime TransactionDate => this.transactionDate;

    [CommonCategory]
    [DisplayText("Expiration date")]
    [DisplayFormatString("d")]
    public DateTime ExpirationDate => this.expirationDate;

    [CommonCategory]
    [DisplayText("Transaction type")]
    public TypesSelector TransactionType => this.transactionType;

    [CommonCategory]
    [DisplayText("Reason")]
    public string Reason => this.reason;

    [CommonCategory]
    [DisplayText("Owner agent")]
    [ShowLinkButton]
    [Feature(FeatureKeys.AGENTS)]
    public UserExplorerLink OwnerLogin => this.ownerLink;

    [CommonCategory]
    [DisplayText("Target agent")]
    [ShowLinkButton]
    [Feature(FeatureKeys.AGENTS)]
    public UserExplorerLink TargetOwnerLogin => this.targetOwnerLink;

    /// <summary>
    /// nameof keeps this string in step with the OwnerLogin property if that property is renamed.
    /// </summary>
    public override string DefaultExplorer => nameof (OwnerLogin);

    public override string GetCaption() => "Prepaid Cards Transaction";

    /// <summary>
    /// These are plain strings, not nameof, so renaming any property listed here also needs this
    /// list changed by hand; ten names cover every public display property of this class.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[10]
      {
        "InitiatorLogin",
        "TransactionDate",
        "TransactionType",
        "CardNumber",
        "Nominal",
        "ExpirationDate",
        "OwnerLogin",
        "ActivatorLogin",
        "TargetOwnerLogin",
        "Reason"
      };
    }
  }
}
