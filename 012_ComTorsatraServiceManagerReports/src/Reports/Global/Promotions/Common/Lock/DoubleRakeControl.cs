/*
 * A two-option lock control whose editors hold rake amounts as decimals under the currency mask,
 * so unlike comp points no fraction is dropped. SetBonusSettings and Save follow the same partial
 * or whole-bonus switch as the comp points variant. Save takes RpWallet from the walletId field
 * rather than from the rewards bean.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock {
    class DoubleRakeControl : DoubleLockControl {
        protected override void SetTextEditMask() {

            var mask = LocalValidityMasks.Currency;
            UIComponents.BaseUIC.DevExpressControlHelper.SetTextEditMask(CompPointsTextEdit, mask, true, true);
            UIComponents.BaseUIC.DevExpressControlHelper.SetTextEditMask(PartialCompPointsTextEdit, mask, true, true);
        }

        /// <summary>
        /// Rake and PartialRake reuse the base class's comp points editors and pass decimals
        /// through unchanged.
        /// </summary>
        decimal? Rake {
            get => (decimal?)((TextEdit)CompPointsTextEdit).EditValue;
            set => ((TextEdit)CompPointsTextEdit).EditValue = value;
        }

        decimal? PartialRake {
            get => (decimal?)((TextEdit)PartialCompPointsTextEdit).EditValue;
            set => ((TextEdit)PartialCompPointsTextEdit).EditValue = value;
        }

        /// <summary>
        /// Partial mode loads the rate into the partial editor together with the part amount; whole
        /// mode clears the bonus part.
        /// </summary>
        public override void SetBonusSettings() {
            var rpRate = PromoBonusLockSettings.RpRate;
            if (PromoBonusLockSettings.Partial) {
                PartialRake = rpRate;
                EarnPartialCompPointsChecked = true;
                BonusPart = PromoBonusLockSettings.PartAmount;
            }
            else {
                Rake = rpRate;
                EarnCompPointsChecked = true;
                BonusPart = null;
            }
        }

        /// <summary>
        /// Only the checked option's amount is saved, and PartAmount is nulled when the whole bonus
        /// is chosen.
        /// </summary>
        public override void Save() {
            if (EarnPartialCompPointsChecked) {
                PromoBonusLockSettings.Partial = true;
                PromoBonusLockSettings.RpRate = PartialRake;
                PromoBonusLockSettings.PartAmount = BonusPart;
            }
            else {
                PromoBonusLockSettings.Partial = false;
                PromoBonusLockSettings.RpRate = Rake;
                PromoBonusLockSettings.PartAmount = null;
            }

            PromoBonusLockSettings.RpWallet = walletId;
        }
    }
}
