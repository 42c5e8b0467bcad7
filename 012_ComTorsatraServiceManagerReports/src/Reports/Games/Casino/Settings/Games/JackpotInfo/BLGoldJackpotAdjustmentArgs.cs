/*
 * Carries the arguments of one gold jackpot adjustment: the jackpot GUID, a money amount and a
 * comment. All three are fixed at construction. CreateTransport converts each of them through
 * TLConverter into the transport argument type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    internal class BLGoldJackpotAdjustmentArgs : ITransportable<TSetGoldJackpotAdjustmentArgs>
    {
        private readonly Money amount;
        private readonly string comment;
        private readonly BLBaseGUID guid;

        public BLGoldJackpotAdjustmentArgs(BLBaseGUID guid, Money amount, string comment)
        {
            this.amount = amount;
            this.comment = comment;
            this.guid = guid;
        }

        /// <summary>
        /// Every call builds a new transport object from the same stored values. The comment goes
        /// through PrepareString rather than being assigned directly.
        /// </summary>
        public TSetGoldJackpotAdjustmentArgs CreateTransport() => new TSetGoldJackpotAdjustmentArgs
        {
            amount = TLConverter.PrepareMoney(amount)
           ,comment = TLConverter.PrepareString(comment)
           ,guid = TLConverter.PrepareGuid(guid)
        };
    }
}
