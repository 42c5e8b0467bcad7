/*
 * Business-side setting that holds an amount and amount type for an equally shared prize pool. It
 * is built from its transport object or from a bonus type id, converted back to transport, and
 * cloned through a private copy constructor. Amount handling lives in the base amount setting.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool
{
    internal class BLPrizePoolEquallyBonusSetting : BLBaseAmountBonusSetting
    {
        public BLPrizePoolEquallyBonusSetting(BLBaseGUID prizePoolEqually)
            : base(prizePoolEqually)
        {
        }

        public BLPrizePoolEquallyBonusSetting(TPrizePoolEquallyBonusSetting bonusSetting, IServer server)
            : base(bonusSetting)
        {
            // The amount is read as a nullable money value, so a missing transport amount stays
            // null.
            Amount = TLConverter.GetMoneyNullable(bonusSetting.amount);
            AmountType = TLConverterBase.GetBaseGUID(bonusSetting.amountType);
        }

        /// <summary>
        /// Adds no fields of its own, so the clone holds exactly what the base copy constructor
        /// copies.
        /// </summary>
        private BLPrizePoolEquallyBonusSetting(BLPrizePoolEquallyBonusSetting other)
            : base(other)
        {
        }

        protected override TAbstractBonusSetting CreateBonusSettingTransport()
        {
            // Only the amount and amount type are set here; the base class fills the rest of the
            // transport.
            return new TPrizePoolEquallyBonusSetting
            {
                amount = TLConverter.PrepareMoney(Amount),
                amountType = TLConverter.PrepareGuid(AmountType)
            };
        }

        public override BLBaseBonusSetting Clone()
        {
            return new BLPrizePoolEquallyBonusSetting(this);
        }
    }
}
