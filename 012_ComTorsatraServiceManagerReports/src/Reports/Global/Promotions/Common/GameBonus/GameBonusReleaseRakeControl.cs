/*
 * Base control for editing the rake rate that releases a game bonus, along with the wallet that
 * rake is counted in. Init stores the rewards bean and starts walletId at the default wallet.
 * SetSettings can then override the rate and the wallet from saved settings. UpdateSettings writes
 * both back. Subclasses supply the editor through RakeTextEdit, which returns null here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus
{
    internal class GameBonusReleaseRakeControl : XtraUserControl
    {
        protected BLBaseGUID walletId;
        protected PromoRewardsBean promoRewardsBean;

        public GameBonusReleaseRakeControl()
        {
        }

        public virtual TextEdit RakeTextEdit => null;

        public virtual void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
        {
            this.promoRewardsBean = promoRewardsBean;
            this.walletId = promoRewardsBean.DefaultWalletId;
        }

        public void SetSettings(GameBonusReleaseSettings releaseSetting)
        {
            // A null setting leaves the editor value and walletId as they are.
            if (releaseSetting == null)
            {
                return;
            }

            this.RakeTextEdit.EditValue = releaseSetting.RpRate;
            // With no saved wallet, walletId keeps the value set in Init, so Init must run before
            // SetSettings.
            if (releaseSetting.RpWallet != null)
            {
                this.walletId = releaseSetting.RpWallet;
            }
        }

        public void SetValidationProvider(DXValidationProvider validationProvider)
        {
            validationProvider.SetValidationRule(this.RakeTextEdit, new RequiredNullValidationRule());
        }

        public void UpdateSettings(GameBonusReleaseSettings releaseSettings)
        {
            // The cast throws if EditValue is null or not a decimal, so the rate must be filled in
            // before this is called.
            releaseSettings.RpRate = (decimal)this.RakeTextEdit.EditValue;
            releaseSettings.RpWallet = this.walletId;
        }
    }
}
