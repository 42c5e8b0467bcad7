/*
 * Bonus setting holding a flat money amount and an amount type, converted to and from the
 * TFlatAmountBonusSetting transport object. The transport constructor reads flatAmount as a
 * nullable Money and flatAmountType as a GUID. CreateBonusSettingTransport writes both back
 * through TLConverter. Clone goes through the private copy constructor, which passes the source
 * object to the base copy constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    internal class BLFlatAmountBonusSetting : BLBaseAmountBonusSetting
    {
        public BLFlatAmountBonusSetting(BLBaseGUID flatAmount) : base(flatAmount)
        {
        }

        public BLFlatAmountBonusSetting(TFlatAmountBonusSetting bonusSetting, IServer server) : base(bonusSetting)
        {
            Amount = bonusSetting.flatAmount.GetMoneyNullable();
            AmountType = bonusSetting.flatAmountType.GetBaseGUID();
        }

        private BLFlatAmountBonusSetting(BLFlatAmountBonusSetting other) : base(other)
        {
        }

        protected override TAbstractBonusSetting CreateBonusSettingTransport() => new TFlatAmountBonusSetting
        {
            flatAmount = TLConverter.PrepareMoney(Amount),
            flatAmountType = TLConverter.PrepareGuid(AmountType)
        };

        public override BLBaseBonusSetting Clone()
        {
            return new BLFlatAmountBonusSetting(this);
        }
    }
}
