/*
 * Narrows prepaid card transactions to a set of owner ids that are handed in through the
 * IGUIDListFilter Ids property. GetTransport writes those ids to ownerGuid and then runs the
 * inherited InitFilter, which fills in the remaining criteria on the same transport. The id list
 * is not serialized, so it has to be assigned again after the filter is restored. The order list
 * leaves out OwnerAccountMask, which shows the owner mask is not among the ordered properties for
 * this variant.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Transactions
{
  [Serializable]
  [Paging]
  [ClassVersion("1.4")]
  internal class BLPrepaidCardTransactionForAgentFilter : BLPrepaidCardTransactionFilter, IGUIDListFilter
  {
    /// <summary>
    /// NonSerialized, so after deserialization this is null until Ids is set again.
    /// </summary>
    [NonSerialized] private BLGUIDList ownerIds;

    protected BLPrepaidCardTransactionForAgentFilter(IServer server) : base(server)
    {
    }

    protected BLPrepaidCardTransactionForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    public BLGUIDList Ids
    {
      get => this.ownerIds;
      set => this.ownerIds = value;
    }

    public override object GetTransport()
    {
      TPrepaidCardTransactionListFilter filter = new TPrepaidCardTransactionListFilter();
      // ownerGuid is set here because the InitFilter shown in BLPrepaidCardTransactionFilter never
      // writes it.
      filter.ownerGuid = TLConverter.PrepareGUIDArray(ownerIds);

      this.InitFilter(filter);
      return filter;
    }

    public override string[] GetOrderProperties()
    {
      return new string[5]
      {
        "TransactionDate",
        "Wallets",
        "Types",
        "CardNumber",
        "InitiatorAccountMask"
      };
    }
  }
}
