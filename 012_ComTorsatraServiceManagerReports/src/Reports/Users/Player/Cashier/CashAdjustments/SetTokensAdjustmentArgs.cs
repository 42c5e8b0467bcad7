/*
 * Holds a token adjustment request and converts the amount and player ids through TLConverter into
 * TSetTokensAdjustmentArgs. The comment passes through unchanged.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  public class SetTokensAdjustmentArgs
  {
    private readonly Money adjustment;      
    private readonly string comment;
    private readonly IReadOnlyList<BLBaseGUID> playerIds;
    /// <summary>
    /// Unlike the cash and bonus args classes, this constructor takes ids before the comment, which
    /// matches the argument order of SetTokensAdjustment in PlayerCashAdjustmentService.
    /// </summary>
    public SetTokensAdjustmentArgs(Money adjustment, IReadOnlyList<BLBaseGUID> playerIds, string comment)
    {
      this.adjustment = adjustment;
      this.comment = comment;
      this.playerIds = playerIds;
    }

    public TSetTokensAdjustmentArgs CreateTransport()
    {
      return new TSetTokensAdjustmentArgs
             {
               adjustment = TLConverter.PrepareMoney(adjustment),
               comment = comment,
               playerGuids = TLConverter.PrepareGuidArray(playerIds)
             };
    }
  }
}
