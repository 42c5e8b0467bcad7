/*
 * Business-side setting that holds an amount and amount type for a prize pool split in proportion
 * to LBP. It follows the same path as the equal-share setting: it is built from transport or a
 * bonus type id, converted back with CreateBonusSettingTransport, and cloned through the private
 * copy constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool
{
    internal class BLPrizePoolProportionalToLbpBonusSetting : BLBaseAmountBonusSetting
    {
        public BLPrizePoolProportionalToLbpBonusSetting(BLBaseGUID prizePoolProportionalToLbp)
            : base(prizePoolProportionalToLbp)
        {
        }

        public BLPrizePoolProportionalToLbpBonusSetting(TPrizePoolProportionalToLbpBonusSetting bonusSetting, IServer server)
            : base(bonusSetting)
        {
            // The amount arrives as nullable money, so an absent value stays null rather than
            // becoming zero.
            Amount = TLConverter.GetMoneyNullable(bonusSetting.amount);
            AmountType = TLConverterBase.GetBaseGUID(bonusSetting.amountType);
        }

        /// <summary>
        /// Copies only what the base copy constructor copies, since this class declares no fields.
        /// </summary>
        private BLPrizePoolProportionalToLbpBonusSetting(BLPrizePoolProportionalToLbpBonusSetting other)
            : base(other)
        {
        }

        protected override TAbstractBonusSetting CreateBonusSettingTransport()
        {
            // Fills only the amount fields of the transport; the base class supplies everything
            // else.
            return new TPrizePoolProportionalToLbpBonusSetting
            {
                amount = TLConverter.PrepareMoney(Amount),
                amountType = TLConverter.PrepareGuid(AmountType)
            };
        }

        public override BLBaseBonusSetting Clone()
        {
            return new BLPrizePoolProportionalToLbpBonusSetting(this);
        }
    }
}
