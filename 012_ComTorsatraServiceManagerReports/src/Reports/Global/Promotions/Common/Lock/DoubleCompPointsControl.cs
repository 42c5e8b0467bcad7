/*
 * A two-option lock control whose editors hold whole comp point counts under a six-digit integer
 * mask. SetBonusSettings loads the rate into either the partial or the whole-bonus editor, checks
 * the matching radio option and shows or clears the bonus part. Save reads back only the checked
 * option's editor and sets the wallet to the comp points wallet of the rewards bean stored by
 * Init, so Init must run before Save.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock {
    class DoubleCompPointsControl : DoubleLockControl {
        protected override void SetTextEditMask() {
            var mask = LocalValidityMasks.Integer6;
            UIComponents.BaseUIC.DevExpressControlHelper.SetTextEditMask(CompPointsTextEdit, mask, true, true);
            UIComponents.BaseUIC.DevExpressControlHelper.SetTextEditMask(PartialCompPointsTextEdit, mask, true, true);
        }

        /// <summary>
        /// The setter casts to int?, so fractions are dropped: 12.7 is stored as 12.
        /// </summary>
        decimal? CompPoints {
            get => (int?)((TextEdit)CompPointsTextEdit).EditValue;
            set => ((TextEdit)CompPointsTextEdit).EditValue = (int?)value;
        }

        decimal? PartialCompPoints {
            get => (int?)((TextEdit)PartialCompPointsTextEdit).EditValue;
            set => ((TextEdit)PartialCompPointsTextEdit).EditValue = (int?)value;
        }

        public override void SetBonusSettings() {
            var rpRate = PromoBonusLockSettings.RpRate;
            // In partial mode the bonus part amount is shown as well; in whole mode it is cleared.
            if (PromoBonusLockSettings.Partial) {
                PartialCompPoints = rpRate;
                EarnPartialCompPointsChecked = true;
                BonusPart = PromoBonusLockSettings.PartAmount;
            }
            else {
                CompPoints = rpRate;
                EarnCompPointsChecked = true;
                BonusPart = null;
            }
        }

        public override void Save() {
            // The unchecked option's editor is ignored, and PartAmount is nulled in whole-bonus
            // mode so no stale part survives.
            if (EarnPartialCompPointsChecked) {
                PromoBonusLockSettings.Partial = true;
                PromoBonusLockSettings.RpRate = PartialCompPoints;
                PromoBonusLockSettings.PartAmount = BonusPart;
            }
            else {
                PromoBonusLockSettings.Partial = false;
                PromoBonusLockSettings.RpRate = CompPoints;
                PromoBonusLockSettings.PartAmount = null;
            }

            PromoBonusLockSettings.RpWallet = promoRewardsBean.CompPointsWalletId;
        }
    }
}
