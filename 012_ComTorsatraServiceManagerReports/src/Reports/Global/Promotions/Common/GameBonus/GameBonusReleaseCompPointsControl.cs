/*
 * Base control for editing the comp-point rate used to release a game bonus. Subclasses supply the
 * editor through CompPointsTextEdit. SetSettings and UpdateSettings copy RpRate between that
 * editor and GameBonusReleaseSettings. On update the wallet is always the comp-points wallet from
 * the bean passed to Init.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus
{
    internal class GameBonusReleaseCompPointsControl : XtraUserControl
    {
        protected PromoRewardsBean promoRewardsBean;

        public GameBonusReleaseCompPointsControl()
        {
        }

        /// <summary>
        /// Returns null here. SetValidationProvider, SetSettings and UpdateSettings all use it
        /// directly, so a subclass must override it.
        /// </summary>
        public virtual TextEdit CompPointsTextEdit => null;

        public void SetValidationProvider(DXValidationProvider validationProvider)
        {
            validationProvider.SetValidationRule(this.CompPointsTextEdit, new RequiredNullValidationRule());
        }

        public virtual void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
        {
            this.promoRewardsBean = promoRewardsBean;
        }

        public void SetSettings(GameBonusReleaseSettings releaseSettings)
        {
            // A null releaseSettings clears the editor by setting EditValue to null.
            this.CompPointsTextEdit.EditValue = releaseSettings?.RpRate;
        }

        public void UpdateSettings(GameBonusReleaseSettings releaseSettings)
        {
            // The unboxing cast throws if EditValue is null or not a decimal. Init must have run
            // first so promoRewardsBean is set.
            releaseSettings.RpRate = (decimal)this.CompPointsTextEdit.EditValue;
            releaseSettings.RpWallet = this.promoRewardsBean.CompPointsWalletId;
        }
    }
}
