/*
 * Read-only holder for a cash adjustment request. CreateTransport converts the amount and player
 * ids with TLConverter into the transport type named by its ITransportable interface.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  internal class BLSetPlayerCashAdjustmentArgs : ITransportable<TSetPlayerCashAdjustmentArgs>
  {
    private readonly Money adjustment;      
    private readonly string comment;
    private readonly IReadOnlyList<BLBaseGUID> playerGuids;

    /// <summary>
    /// The list reference is stored as given, so later changes to the caller's list show up in the
    /// next CreateTransport.
    /// </summary>
    public BLSetPlayerCashAdjustmentArgs(Money adjustment, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
    {
      this.adjustment = adjustment;
      this.comment = comment;
      this.playerGuids = playerGuids;
    }

    public TSetPlayerCashAdjustmentArgs CreateTransport()
    {
      // The comment is passed through unchanged.
      return new TSetPlayerCashAdjustmentArgs
             {
               adjustment = TLConverter.PrepareMoney(adjustment),
               comment = comment,
               playerGuids = TLConverter.PrepareGuidArray(playerGuids)
             };
    }
  }
}
