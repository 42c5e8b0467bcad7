/*
 * Holds the user's search criteria for prepaid card transactions and turns them into a
 * TPrepaidCardTransactionListFilter for the server. GetTransport creates an empty transport and
 * passes it to InitFilter. InitFilter copies this class's fields through the TLConverter prepare
 * helpers and then hands the same object to the base InitFilter for the inherited criteria.
 * Derived filters reuse InitFilter after setting extra transport fields of their own. The Types
 * selector draws its choices from the same dictionary id that the transaction rows use to show
 * their type.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Transactions
{
  [Serializable]
  [Paging]
  [ClassVersion("1.5")]
  internal class BLPrepaidCardTransactionFilter : BLPrepaidCardsBaseFilter
  {
    private string cardNumber;
    private string initiatorAccountMask;
    private BLDateTimeRange transactionDate;

    /// <summary>
    /// The attribute ties the selector to the transaction-type dictionary; the field is reached
    /// only through the Types property.
    /// </summary>
    [DictionarySelector("DYID_PREPAID_CARD_TRANSACTION_TYPE", true)]
    private ListSelector types;

    private string ownerAccountMask;

    protected BLPrepaidCardTransactionFilter(IServer server) : base(server)
    {
    }

    /// <summary>
    /// Required for deserialization of this Serializable class. The body is empty, so this class
    /// adds no restoring logic of its own.
    /// </summary>
    protected BLPrepaidCardTransactionFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    public override object GetTransport()
    {
      TPrepaidCardTransactionListFilter filter = new TPrepaidCardTransactionListFilter();
      // The return value of InitFilter is ignored because the transport is filled in place.
      this.InitFilter(filter);

      return filter;
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      // The cast assumes the caller passes a TPrepaidCardTransactionListFilter; any other
      // TBaseFilter makes it throw InvalidCastException.
      TPrepaidCardTransactionListFilter filter = (TPrepaidCardTransactionListFilter)baseFilter;

      filter.ownerAccountMask = TLConverter.PrepareString(this.ownerAccountMask);
      filter.cardNumber = TLConverter.PrepareString(this.cardNumber);
      filter.initiatorAccountMask = TLConverter.PrepareString(this.initiatorAccountMask);
      filter.transactionDate = TLConverter.PrepareDateRange(this.transactionDate, false);
      filter.types = TLConverter.PrepareGUIDArray(this.types);
      // The base call comes last and receives the same object, so inherited criteria are added to
      // the fields already set above.
      return base.InitFilter(baseFilter);
    }

    [FilterCategory]
    [DisplayText("Card number")]
    [EditMaskString(EditMaskKeys.EM_GUID_PART)]
    public string CardNumber
    {
      get => this.cardNumber;
      set => this.cardNumber = value;
    }

    [FilterCategory]
    [DisplayText("Initiator")]
    [EditMaskString(EditMaskKeys.EM_MASK_44CH)]
    [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent)]
    public string InitiatorAccountMask
    {
      get => this.initiatorAccountMask;
      set => this.initiatorAccountMask = value;
    }

    [FilterCategory]
    [DisplayText("Agent")]
    [EditMaskString(EditMaskKeys.EM_MASK_44CH)]
    [Feature(FeatureKeys.AGENTS)]
    public string OwnerAccountMask
    {
      get => this.ownerAccountMask;
      set => this.ownerAccountMask = value;
    }

    [FilterCategory]
    [DisplayText("Date period")]
    public BLDateTimeRange TransactionDate
    {
      get => this.transactionDate;
      set => this.transactionDate = value;
    }

    [FilterCategory]
    [DisplayText("Transaction type")]
    public ListSelector Types
    {
      get => this.types;
      set => this.types = value;
    }

    public override string[] GetOrderProperties()
    {
      // "Wallets" is not declared in this class, yet it is placed second in the order among this
      // class's own properties.
      return new string[6]
      {
        "TransactionDate",
        "Wallets",
        "Types",
        "CardNumber",
        "InitiatorAccountMask",
        "OwnerAccountMask"
      };
    }
  }
}
