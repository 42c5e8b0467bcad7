/*
 * A lock control with one read-only "Earn" option and a single integer comp points editor; its
 * label text comes from the constructor. It loads and saves only the lock rate, in whole points.
 * Save also sets the wallet to the comp points wallet of the rewards bean stored by Init, so Init
 * must run before Save.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock {
    partial class SingleCompPointsControl : LockControl {
        public SingleCompPointsControl(string releaseWholeBonusText) {
            InitializeComponent();
            DevExpressControlHelper.SetTextEditMask(compPointsTextEdit, LocalValidityMasks.Integer6, true, true);
            InitEdit(compPointsTextEdit);
            releaseWholeBonusLabelControl.Text = releaseWholeBonusText;
        }

        decimal? CompPoints {
            // The edit value goes through NumericUtils.ConvertToDecimal and is then cast to int?,
            // so a fraction is dropped both when reading and when writing: 7.9 becomes 7.
            get => (int?)NumericUtils.ConvertToDecimal(compPointsTextEdit.EditValue);
            set => compPointsTextEdit.EditValue = (int?)value;
        }

        public override void SetValidationProvider(DXValidationProvider validationProvider) {
            base.SetValidationProvider(validationProvider);
            validationProvider.SetValidationRule(compPointsTextEdit, new RequiredNullValidationRule());
        }

        PromoRewardsBean promoRewardsBean;

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean) {
            base.Init(promoRewardsBean, bean);

            this.promoRewardsBean = promoRewardsBean;
        }

        public override void SetBonusSettings() {
            // No partial mode exists here; only the rate is loaded.
            CompPoints = PromoBonusLockSettings.RpRate;
        }

        public override void Save() {
            PromoBonusLockSettings.RpRate = CompPoints;
            PromoBonusLockSettings.RpWallet = promoRewardsBean.CompPointsWalletId;
        }
    }
}
