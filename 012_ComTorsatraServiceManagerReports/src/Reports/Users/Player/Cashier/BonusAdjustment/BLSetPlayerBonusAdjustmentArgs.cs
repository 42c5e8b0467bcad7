/*
 * Holds the amount, comment and target player ids of a bonus adjustment and turns them into the
 * transport argument that PlayerBonusMoneyAdjustmentService sends through SetBonusAdjustment.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  internal class BLSetPlayerBonusAdjustmentArgs
  {
    private readonly Money adjustment;      
    private readonly IReadOnlyList<BLBaseGUID> playerGuids;
    private readonly string comment;

    /// <summary>
    /// The parameter order is amount, comment, ids. SetTokensAdjustmentArgs takes ids before
    /// comment, so positional calls across the two are easy to mix up.
    /// </summary>
    public BLSetPlayerBonusAdjustmentArgs(Money adjustment, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
    {
      this.adjustment = adjustment;
      this.playerGuids = playerGuids;
      this.comment = comment;
    }

    public TSetPlayerBonusAdjustmentArgs CreateTransport()
    {
      return new TSetPlayerBonusAdjustmentArgs
             {
               adjustment = TLConverter.PrepareMoney(adjustment), 
               playerGuids = TLConverter.PrepareGuidArray(playerGuids), 
               comment = comment
             };
    }
  }
}
