/*
 * Provides the rake editor for releasing a flat-amount game bonus to cash, in the wallet the bonus
 * setting currently uses. Init lets the base class pick the default wallet, subscribes to the
 * setting's WalletChanged event, then calls WalletChanged once so the hint label names that
 * wallet's currency. The walletId shared with the base class is read by the display-text handler,
 * which formats decimal rake values as money in that wallet.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    internal partial class FlatAmountGameBonusRakeControl : GameBonusReleaseRakeControl
    {
        public FlatAmountGameBonusRakeControl()
        {
            this.InitializeComponent();
            // The currency mask goes on before the display handler is attached, so the handler
            // only ever sees values that went through the mask.
            DevExpressControlHelper.SetTextEditMask(this.rakeTextEdit, LocalValidityMasks.Currency, true, true);
            this.rakeTextEdit.CustomDisplayText += this.RakeTextEditOnCustomDisplayText;
        }


        public override TextEdit RakeTextEdit => this.rakeTextEdit;

        public override void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
        {
            // base.Init must run first: it stores promoRewardsBean and sets walletId to the
            // default wallet, both of which WalletChanged reads below.
            base.Init(bonusSetting, promoRewardsBean);
            // The cast throws InvalidCastException unless the caller passes a
            // BaseAmountBonusSettingBean.
            var baseAmountBonusSettingBean = (BaseAmountBonusSettingBean)bonusSetting;
            baseAmountBonusSettingBean.WalletChanged += this.WalletChanged;

            this.WalletChanged(this.walletId);
        }

        private void WalletChanged(BLBaseGUID walletId)
        {
            // If the wallet's code is EUR, the label reads "All generated rake will be converted
            // to EUR to calculate release progress".
            this.walletId = walletId;
            var walletCurrencyCode = this.promoRewardsBean.WalletCurrencyCode[walletId];
            this.rakeHintLabelControl.Text = "All generated rake will be converted to " + walletCurrencyCode + " to calculate release progress";
        }

        private void RakeTextEditOnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            var textEdit = sender as TextEdit;

            if (textEdit == null)
            {
                return;
            }

            decimal messageValue;
            // Only a decimal value is reformatted. For null or any other type the handler returns
            // and the editor's default text stays.
            if (textEdit.EditValue is decimal)
            {
                messageValue = (decimal)textEdit.EditValue;
            }
            else
            {
                return;
            }

            var money = new Money(messageValue, this.walletId, false);

            // If promoRewardsBean is not set yet, a null format provider is passed.
            e.DisplayText = money.ToString("g", this.promoRewardsBean?.FormatProvider);
        }
    }
}
