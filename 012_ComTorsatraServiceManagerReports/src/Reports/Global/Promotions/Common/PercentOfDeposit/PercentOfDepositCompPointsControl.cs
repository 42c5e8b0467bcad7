/*
 * Connects the designer-built comp-points editors of the percent-of-deposit bonus to the shared
 * double comp-points logic by returning each editor from the base class's override properties.
 * Init runs the base setup first, then keeps the rewards bean and its default wallet, names the
 * default currency in the warning label and shows one unit of money in the rate label. Save runs
 * the base save, then sets the lock settings' wallet to the comp-points wallet.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    internal partial class PercentOfDepositCompPointsControl : DoubleCompPointsControl
    {
        public PercentOfDepositCompPointsControl()
        {
            // InitializeComponent creates the fields these overrides return, so it runs before
            // InitializeEditors.
            InitializeComponent();
            InitializeEditors();
        }

        protected override TextEdit CompPointsTextEdit => compPointsTextEdit;
        protected override TextEdit PartialCompPointsTextEdit => partialCompPointsTextEdit;
        protected override CheckEdit EarnPartialCompPointsCheckEdit => earnPartialCompPointsCheckEdit;
        protected override CheckEdit EarnCompPointsCheckEdit => earnCompPointsCheckEdit;
        protected override TextEdit BonusPartTextEdit => bonusPartTextEdit;
        protected override LabelControl PartialCompPointsLabelControl => releaseBonusLabelControl;
        protected override LabelControl CurrencyLabelControl => currencyLabelControl;
        protected override LabelControl CompPointsRateLabelControl => compPointsRateLabelControl;
        protected override Control CompointsPanelControl => compointsPanelControl;
        protected override Control PartialCompPointsPanelControl => partialCompPointsPanelControl;

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            base.Init(promoRewardsBean, bean);
            this.promoRewardsBean = promoRewardsBean;
            walletId = promoRewardsBean.DefaultWalletId;

            // The cast throws InvalidCastException if a different bonus setting bean type is
            // passed.
            var gcBean = (PercentOfDepositBonusSettingBean)bean;
            warninLabelControl.Text =
                "Unlock rate is set to " + gcBean.DefaultCurrency +
                ", rates for other currencies will be converted automatically";

            Money money = new Money(1m, walletId, false);
            compPointsRateLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, "CP for {0}", money);
        }

        public override void Save()
        {
            base.Save();
            // This runs after base.Save, so this wallet is the value left even if the base sets
            // RpWallet.
            PromoBonusLockSettings.RpWallet = promoRewardsBean.CompPointsWalletId;
        }
    }
}
