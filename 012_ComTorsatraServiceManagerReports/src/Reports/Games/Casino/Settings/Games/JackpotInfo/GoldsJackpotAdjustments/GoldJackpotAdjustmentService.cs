/*
 * Saves a manual adjustment to a golds jackpot's amount. The constructor hands the jackpot's id,
 * name, face and current amount to the base adjustment service and selects the currency input
 * mask. GetSaveTask packs the base class's entity id with the amount and comment, and returns the
 * repository's pending call without awaiting it.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.GoldsJackpotAdjustments
{
    internal class GoldJackpotAdjustmentService : BaseEntityAdjustmentService
    {
        private readonly JackpotRepository jackpotRepository ;

        public GoldJackpotAdjustmentService(BLJackpotInfo jackpot, IServer server)
            : base(jackpot.Guid, jackpot.Name, jackpot.Face, jackpot.CurrentAmount, server)
        {
            jackpotRepository = new JackpotRepository(server);
            currencyMask = LocalValidityMasks.Currency;
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, String comment)
        {
            BLGoldJackpotAdjustmentArgs args = new BLGoldJackpotAdjustmentArgs(entityId, amount, comment);
            return jackpotRepository.SetGoldJackpotAdjustment(args);
        }
    }
}
