/*
 * Backs the release dialog, holding the bonus ids, the target status and the unpaid part computed
 * by ReleaseBonusActionLogic. With one money bonus that has an unpaid part, the partial release
 * option is shown and the user may enter ReleaseAmount. Save builds BLChangeLockedBonusStatusArgs
 * with either that amount or the unpaid part, awaits the shared repository and reports
 * result.IsLoaded through OnSave. Only ReleaseAmount is validated, and only when the partial
 * option is visible.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.ReleaseBonus.View
{
    internal class ReleaseBonusViewModel : AsyncSaveViewModel
    {
        private readonly ICollection<BLBaseGUID> bonusesGuids;
        private readonly BLBaseGUID status;
        private readonly ChangeLockedBonusStatusRepository repository;

        private bool releaseBonusPartChecked;
        private decimal releaseAmount;
        private int bonusesCount;
        /// <summary>
        /// Used as the release amount whenever partial release is not checked; it is zero for a
        /// multi-bonus selection.
        /// </summary>
        private readonly decimal unpaidBonusPart;

        public ReleaseBonusViewModel(ICollection<BLBaseGUID> bonusesGuids, BLBaseGUID status, decimal unpaidBonusPart, WalletFormat moneyFormat, bool isMoneyBonus, ChangeLockedBonusStatusRepository repository)
        {
            this.status = status;
            this.repository = repository;
            this.bonusesGuids = bonusesGuids;
            this.unpaidBonusPart = unpaidBonusPart;
            // BonusesCount is set before the branch below because that branch reads the
            // bonusesCount field the setter fills.
            BonusesCount = bonusesGuids.Count;
            ReleaseAmount = unpaidBonusPart;
            ReleaseBonusPartChecked = false;
            this.MoneyFormat = moneyFormat;
            // Several bonuses always hide partial release. A single bonus shows it only when
            // unpaid is above zero and the pocket is money; for example, 70 in Cash shows it,
            // while 0 hides it.
            if (bonusesCount > 1)
            {
                this.IsManyBonuses = true;
                this.ReleasePartBonusVisibility = false;
            }
            else
            {
                this.IsManyBonuses = false;
                this.ReleasePartBonusVisibility = unpaidBonusPart > decimal.Zero && isMoneyBonus;
            }
        }

        public int BonusesCount
        {
            get => bonusesCount;
            set => SetPropertyValue(ref bonusesCount, value);
        }

        public bool ReleaseBonusPartChecked
        {
            get => releaseBonusPartChecked;
            set => SetPropertyValue(ref releaseBonusPartChecked, value);
        }

        public decimal ReleaseAmount
        {
            get => releaseAmount;
            set => SetPropertyValue(ref releaseAmount, value);
        }

        /// <summary>
        /// A plain auto-property with no SetPropertyValue call; it is only assigned in the
        /// constructor.
        /// </summary>
        public bool ReleasePartBonusVisibility { get; set; }

        public bool IsManyBonuses { get; }

        public WalletFormat MoneyFormat { get; }

        /// <summary>
        /// A checked box sends ReleaseAmount, and an unchecked one sends unpaidBonusPart. For
        /// example, with 70 unpaid, entering 25 and checking sends 25, while unchecking sends 70.
        /// </summary>
        protected override async Task Save()
        {
            var args = new BLChangeLockedBonusStatusArgs(
                bonusesGuids,
                status,
                ReleaseBonusPartChecked ? ReleaseAmount : unpaidBonusPart);

            var result = await repository.ChangeLockedBonusStatus(args);
            OnSave(result.IsLoaded);
        }

        /// <summary>
        /// A zero ReleaseAmount is reported whenever the partial option is visible, whether or not
        /// the checkbox is checked.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(ReleaseAmount))
            {
                if (ReleasePartBonusVisibility == false)
                {
                    yield break;
                }
                if (ReleaseAmount == decimal.Zero)
                {
                    yield return new ValidationError("Release amount can't be 0", false);
                }
            }
        }
    }
}
