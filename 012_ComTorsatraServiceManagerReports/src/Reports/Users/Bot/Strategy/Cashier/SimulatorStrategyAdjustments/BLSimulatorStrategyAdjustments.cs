/*
 * Represents one adjustment row for a simulator strategy. It extends BLBaseAdjustment with the
 * face, the strategy name and a strategy GUID, all taken from the transport. The Strategy property
 * joins the name and GUID into an explorer link. Date, Initiator, Amount and Comment in the column
 * order come from the base.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments
{
  [Serializable]
  [ClassVersion("1.3")]
  class BLSimulatorStrategyAdjustments : BLBaseAdjustment
  {
    #region Properties

    private readonly string face;

    private readonly string strategyName;

    /// <summary>
    /// A BLGUID built with the server, unlike the BLBaseGUID used for wallet lookups elsewhere.
    /// </summary>
    private readonly BLGUID strategyGuid;

    #endregion

    #region Public Properties
    /// <summary>
    /// Face of strategy.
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
    /// Name of the strategy.
    /// </summary>
    [CommonCategory]
    [DisplayText("Strategy name")]
    [ShowLinkButton]
    public StrategyExplorerLink Strategy
    {
      get
      {
        // The link targets strategyGuid, the strategy's id from the transport, not the inherited
        // Guid of this adjustment row. A new link is built on each read.
        return new StrategyExplorerLink(strategyGuid, strategyName);
      }
    }

    #endregion

    #region Public Methods

    public override string GetCaption()
    {
      return "Simulator Strategy Adjustment";
    }

    /// <summary>
    /// Properties order.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[]
      {
        "Face",
        "Date",
        "Initiator",
        "Strategy",
        "Amount",
        "Comment"
      };
    }
    #endregion

    #region Constructors

    //reflect
    protected BLSimulatorStrategyAdjustments()
    {
    }

    // From TBotStrategyAdjustment object
    protected BLSimulatorStrategyAdjustments(TBotStrategyAdjustment transport, IServer server) : base(transport, server)
    {
      // Runs after base(transport, server), so the inherited amount, date and comment fields are
      // already set.
      this.face = transport.face;
      this.strategyName = transport.strategyName;
      // Wraps the transport's strategyId together with the server that produced this row.
      this.strategyGuid = new BLGUID(transport.strategyId, server);
    }

    #endregion
  }
}
