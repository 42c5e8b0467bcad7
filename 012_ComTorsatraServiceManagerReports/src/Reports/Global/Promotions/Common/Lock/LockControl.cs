/*
 * Base lock control: Init keeps the bonus setting bean, and PromoBonusLockSettings reads that
 * bean's current lock settings on every access, so Init must run first.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock {
    class LockControl : BasePromoBonusControl {
        BaseBonusSettingBean bean;
        protected BLPromoBonusLockSettings PromoBonusLockSettings => bean.BonusSetting.LockSettings;

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean) {
            this.bean = bean;
        }
    }
}
