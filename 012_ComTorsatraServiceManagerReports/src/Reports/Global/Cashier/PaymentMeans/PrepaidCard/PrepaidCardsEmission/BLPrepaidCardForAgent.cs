/*
 * Agent variants of the prepaid card report. The row adds an Agent column taken from OwnerLogin,
 * and the filter exposes a list of owner ids through IGUIDListFilter. Two actions reuse the base
 * cancel and export actions but require their own permission names.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using System.Security;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsEmission
{
  [ClassVersion("1.4")]
  class BLPrepaidCardForAgent: BLPrepaidCard
  {
    public BLPrepaidCardForAgent(TPrepaidCard transport, IServer server)
      : base(transport, server)
    {
    }

    [CommonCategory]
    [DisplayText("Agent")]
    public string AgentLogin { get { return OwnerLogin == null ? string.Empty : OwnerLogin.ToString(); } }

    public override string[] GetOrderProperties()
    {
      return new[] { "AgentLogin", "CreatorLogin", "CreationDate", "CardNumber", "ActivationCode", "NominalPrice", "Status", "AssignDate", "ActivatorLogin", "ActivationDate"};
    }

    #region Constructor Support Objects
    protected BLPrepaidCardForAgent()
    {
    }

    #endregion
  }

  [Serializable]
  [PagingAttribute]
  [ClassVersion("1.6")]
  class BLPrepaidCardForAgentFilter : BLPrepaidCardFilter, IGUIDListFilter
  {
    /// <summary>
    /// Not serialized, so a filter rebuilt through the SerializationInfo constructor starts with
    /// Ids null until it is set again.
    /// </summary>
    [NonSerialized]
    private BLGUIDList ownerIds;
    public BLGUIDList Ids
    {
      get { return ownerIds; }
      set { ownerIds = value; }
    }

    public override string[] GetOrderProperties()
    {
      // Sets the filter's field order, with the owner wallets first.
      return new[] { "Wallets", "CreationDate", "ActivationDate", "CardNumber", "Creator", "Activator", "Status" };
    }

    #region Constructor Support Objects

    protected BLPrepaidCardForAgentFilter(IServer server) : base(server) { }

    protected BLPrepaidCardForAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

    protected BLPrepaidCardForAgentFilter() { }

    #endregion
  }

  /// <summary>
  /// Same behaviour as CancelPrepaidCardsAction; only the required permission differs.
  /// </summary>
  class CancelAgentPrepaidCardsAction : CancelPrepaidCardsAction
  {
    protected override string Permission
    {
      get
      {
        return "Cancel agent prepaid card (Agent Explorer)";
      }
    }
  }

  /// <summary>
  /// Same behaviour as ExportPrepaidCardsToFileAction; only the required permission differs.
  /// </summary>
  class ExportAgentPrepaidCardsToFileAction : ExportPrepaidCardsToFileAction
  {
    protected override string Permission
    {
      get
      {
        return "Export agent prepaid cards to file (Agent Explorer)";
      }
    }
  }
}
