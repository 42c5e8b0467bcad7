/*
 * Prepares and opens the release dialog for selected promo bonuses. ReleaseBonus gathers the base
 * GUIDs and computes the unpaid part and wallet format, which are filled only for a single money
 * bonus. It checks whether that wallet's pocket counts as money. It then builds a
 * ReleaseBonusViewModel with the Released status and this instance's repository and shows a
 * ReleaseBonusWindow. The repository and session data are bound to the server given to the
 * constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.ReleaseBonus.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.ReleaseBonus
{
    internal class ReleaseBonusActionLogic
    {
        private readonly ChangeLockedBonusStatusRepository repository;
        private readonly BLSessionData sessionData;

        public ReleaseBonusActionLogic(IServer server)
        {
            repository = new ChangeLockedBonusStatusRepository(server);
            sessionData = SessionDataCache.Instance[server];
        }

        public void ReleaseBonus(List<BLPromoBonus> promoBonuses)
        {
            BLPromoBonusStatuses promoBonusStatuses = sessionData.Constants.PromoBonusStatuses;
            // The ids passed to the dialog are the base GUIDs of every bonus in the list.
            var idList = promoBonuses.Select(request => request.Guid.GetBase()).ToList();

            (decimal unpaidBonusPart, WalletFormat moneyFormat) = GetUnpaidBonusPart(promoBonuses);
            bool isMoneyBonus = CheckMoneyBonus(moneyFormat);

            var view = new ReleaseBonusWindow(new ReleaseBonusViewModel(idList, promoBonusStatuses.Released, unpaidBonusPart, moneyFormat, isMoneyBonus, repository));
            view.Show();
        }

        /// <summary>
        /// Returns a value only for exactly one bonus with a BLMoneyBonusReward, as Amount.Value
        /// minus UnlockedAmount. For example, 100 with 30 unlocked gives 70, in that amount's
        /// pocket and wallet format. Any other case returns zero and a default format.
        /// </summary>
        private (decimal unpaidBonusPart, WalletFormat moneyFormat) GetUnpaidBonusPart(IReadOnlyCollection<BLPromoBonus> promoBonuses)
        {
            if (promoBonuses.Count == 1)
            {
                if (promoBonuses.First().BonusReward is BLMoneyBonusReward moneyBonusReward)
                {
                    WalletFormat moneyFormat = this.sessionData.ServerFormatProvider.GetWalletFormat(moneyBonusReward.Amount.Pocket, moneyBonusReward.Amount.Wallet);
                    return (moneyBonusReward.Amount.Value - moneyBonusReward.UnlockedAmount, moneyFormat);
                }
            }
            return (decimal.Zero, default);
        }

        /// <summary>
        /// Returns false when the format has no pocket type. Otherwise it returns true only for the
        /// Bonus, Cash or Tm pockets.
        /// </summary>
        private bool CheckMoneyBonus(WalletFormat moneyFormat)
        {
            if (!moneyFormat.PocketType.HasValue)
            {
                return false;
            }
            var pocket = moneyFormat.PocketType.Value;
            return pocket.Equals(PocketType.Bonus) || pocket.Equals(PocketType.Cash) || pocket.Equals(PocketType.Tm);
        }
    }
}
