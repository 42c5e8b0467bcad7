/*
 * Base class for lock controls that offer two exclusive choices: earn a rate to unlock the whole
 * bonus, or earn a partial rate to unlock a bonus part. Subclasses supply the real editors by
 * overriding the virtual properties and set their own masks in SetTextEditMask. A subclass calls
 * InitializeEditors once those editors exist. Init stores the rewards bean and listens for pocket
 * changes, and a switch to the GB pocket forces the whole-bonus option. The bonus part is
 * displayed as money, formatted with the rewards bean's format provider.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock {
    class DoubleLockControl : LockControl {
        protected void InitializeEditors() {
            InitEdit(PartialCompPointsTextEdit);
            InitEdit(CompPointsTextEdit);
            InitEdit(BonusPartTextEdit);

            // Sharing RadioGroupIndex 0 makes the two check edits act as radio buttons, so
            // checking one unchecks the other. The whole-bonus option starts checked and the
            // partial panel starts disabled.
            EarnPartialCompPointsCheckEdit.Properties.RadioGroupIndex = 0;
            EarnCompPointsCheckEdit.Properties.RadioGroupIndex = 0;
            EarnCompPointsChecked = true;
            PartialCompPointsPanelControl.Enabled = false;

            // Only the whole-bonus check edit gets a handler. Because both are in one radio group,
            // any switch changes its Checked state, so this one handler updates both panels.
            EarnCompPointsCheckEdit.CheckedChanged += checkEdit_CheckedChanged;
            BonusPartTextEdit.CustomDisplayText += textEdit_CustomDisplayText;
            DevExpressControlHelper.SetTextEditMask(BonusPartTextEdit, LocalValidityMasks.Currency, true, true);
            // The subclass mask hook runs last, after the currency mask is set on the bonus part
            // editor.
            SetTextEditMask();
        }

        protected virtual void SetTextEditMask() {

        }

        /// <summary>
        /// Each editor property throws until a subclass overrides it, so InitializeEditors and the
        /// other members fail on a subclass that does not supply them.
        /// </summary>
        protected virtual TextEdit CompPointsTextEdit => throw new NotImplementedException();

        protected virtual TextEdit PartialCompPointsTextEdit => throw new NotImplementedException();

        protected virtual CheckEdit EarnPartialCompPointsCheckEdit => throw new NotImplementedException();

        protected virtual CheckEdit EarnCompPointsCheckEdit => throw new NotImplementedException();

        protected virtual TextEdit BonusPartTextEdit => throw new NotImplementedException();

        protected virtual LabelControl PartialCompPointsLabelControl => throw new NotImplementedException();

        protected virtual LabelControl CurrencyLabelControl => throw new NotImplementedException();

        protected virtual LabelControl CompPointsRateLabelControl => throw new NotImplementedException();

        protected virtual Control CompointsPanelControl => throw new NotImplementedException();

        protected virtual Control PartialCompPointsPanelControl => throw new NotImplementedException();

        protected decimal? BonusPart {
            get => (decimal?)BonusPartTextEdit.EditValue;
            set => BonusPartTextEdit.EditValue = value;
        }

        protected bool EarnPartialCompPointsChecked {
            get => EarnPartialCompPointsCheckEdit.Checked;
            set => EarnPartialCompPointsCheckEdit.Checked = value;
        }

        protected bool EarnCompPointsChecked {
            get => EarnCompPointsCheckEdit.Checked;
            set => EarnCompPointsCheckEdit.Checked = value;
        }

        /// <summary>
        /// Adds RequiredNullValidationRule to all three editors, including the editor of the option
        /// that is not selected.
        /// </summary>
        public override void SetValidationProvider(DXValidationProvider validationProvider) {
            base.SetValidationProvider(validationProvider);
            validationProvider.SetValidationRule(CompPointsTextEdit, new RequiredNullValidationRule());
            validationProvider.SetValidationRule(PartialCompPointsTextEdit, new RequiredNullValidationRule());
            validationProvider.SetValidationRule(BonusPartTextEdit, new RequiredNullValidationRule());
        }

        protected PromoRewardsBean promoRewardsBean;
        protected BLBaseGUID walletId;

        /// <summary>
        /// Each call adds another PocketChanged subscription to the given bean.
        /// </summary>
        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean) {
            base.Init(promoRewardsBean, bean);
            this.promoRewardsBean = promoRewardsBean;
            bean.PocketChanged += PocketChanged;
        }

        void checkEdit_CheckedChanged(object sender, EventArgs e) {
            CompointsPanelControl.Enabled = EarnCompPointsChecked;
            PartialCompPointsPanelControl.Enabled = EarnPartialCompPointsChecked;
        }

        /// <summary>
        /// For the GB pocket, the partial option is disabled and the whole-bonus option is checked.
        /// For any other pocket, partial is enabled again but the current choice is left as it is.
        /// </summary>
        void PocketChanged(BLBaseGUID pocketId) {
            var isGB = promoRewardsBean.PromoWalletPocketTypes.GB.Equals(pocketId);
            EarnPartialCompPointsCheckEdit.Enabled = !isGB;
            if (isGB) {
                EarnCompPointsChecked = true;
            }
        }

        /// <summary>
        /// Setting null and then restoring the old value makes the editor build its display text
        /// again, for example through CustomDisplayText.
        /// </summary>
        protected static void UpdateDisplayText(TextEdit textEdit) {
            var editValue = textEdit.EditValue;
            textEdit.EditValue = null;
            textEdit.EditValue = editValue;
        }

        /// <summary>
        /// Only decimal values are reformatted. Null or other types keep the editor's default text.
        /// </summary>
        protected void textEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            if (!(sender is TextEdit textEdit)) {
                return;
            }

            decimal amount;
            var editValue = textEdit.EditValue;
            if (editValue is decimal) {
                amount = (decimal)editValue;
            } else {
                return;
            }

            // Formats the amount as money in walletId with the "g" format. If the rewards bean is
            // not set, the format provider passed is null.
            var money = new Money(amount, walletId, false);
            e.DisplayText = money.ToString("g", promoRewardsBean?.FormatProvider);
        }
    }
}
