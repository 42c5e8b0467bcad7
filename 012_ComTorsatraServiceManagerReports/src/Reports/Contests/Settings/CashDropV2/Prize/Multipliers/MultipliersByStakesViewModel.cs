/*
 * Holds one multiplier tab for each currency wallet of the contest and keeps the tabs in order.
 * Init creates the tabs from the bean's wallet codes. SetMultipliers fills the tabs that have
 * saved data, and Save collects them back, skipping tabs with no positive multiplier. Tabs are
 * sorted by a WalletComparer seeded with the default wallet, and whether a tab has a multiplier is
 * part of the sort key.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Multipliers
{
    internal class MultipliersByStakesViewModel : BaseValidateViewModel
    {
        private WalletComparer comparer;

        [NotNull]
        public ObservableCollection<PrizeMultipliersViewModel> PrizeMultipliersViewModels { get; set; }

        public void Init(ContestSettingBean bean)
        {
            this.comparer = new WalletComparer(bean.DefaultWalletId);

            var prizeMultipliers = bean.CurrencyWalletCodes.Select(code => new PrizeMultipliersViewModel(code.Key,
                                                                                                          code.Value,
                                                                                                          bean.WebDocPageUrl));
            this.PrizeMultipliersViewModels = this.OrderPrizeMultipliers(prizeMultipliers);
        }

        public void SetReadOnly()
        {
            this.IsReadOnly = true;

            foreach (var viewModel in this.PrizeMultipliersViewModels)
            {
                viewModel.IsReadOnly = true;
            }
        }

        public void SetMultipliers(IReadOnlyList<PointsMultipliers> multipliers)
        {
            foreach (var pointsMultipliers in multipliers)
            {
                // Single throws if no tab, or more than one, matches the wallet, so every saved
                // wallet must be among the bean's currency wallets.
                this.PrizeMultipliersViewModels.Single(item => item.WalletId.Equals(pointsMultipliers.Wallet))
                    .SetMultipliers(pointsMultipliers);
            }

            // Sorted again because filling a tab can change its HasMultiplier, which is part of
            // the sort key; a new collection instance replaces the old one.
            this.PrizeMultipliersViewModels = this.OrderPrizeMultipliers(this.PrizeMultipliersViewModels);
        }

        /// <summary>
        /// A tab is kept only if at least one of its rows has a multiplier above zero, so a tab
        /// whose rows are all 0 is left out of the result.
        /// </summary>
        public IReadOnlyList<PointsMultipliers> Save()
        {
            return this.PrizeMultipliersViewModels
                        .Select(tab => tab.Save())
                        .Where(tab => tab.Multipliers.Any(row => row.Multiplier > 0.0M))
                        .ToList();
        }

        /// <summary>
        /// The key carries the negated HasMultiplier flag alongside the wallet id and currency
        /// code; WalletComparer decides how these are weighed.
        /// </summary>
        private ObservableCollection<PrizeMultipliersViewModel> OrderPrizeMultipliers(
                IEnumerable<PrizeMultipliersViewModel> prizeMultipliers)
        {
            return new ObservableCollection<PrizeMultipliersViewModel>(
                                                                       prizeMultipliers.OrderBy(
                                                                                                item =>
                                                                                                    new WalletParameters(item.WalletId,
                                                                                                                            item.CurrencyCode,
                                                                                                                            !item.HasMultiplier),
                                                                                                this.comparer));
        }
    }
}
