/*
 * Keeps a working list of buy-in payout rows for each wallet the user visits, and writes them back
 * into BLTournamentJackpotSettings only in Save. SelectWallet first stores the on/off flag of the
 * wallet being left, then reuses that wallet's rows or builds new ones from its settings, and
 * hands them to the shared range editor. Two dictionaries keyed by wallet id hold the rows and the
 * flags. A wallet that was never selected is in neither, so Save leaves its settings untouched.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings
{
    /// <summary>
    /// Edits the buy-in payout tables of the settings one wallet at a time. Each row pays from its
    /// buy-in up to the next row's, and the last one is open. A wallet whose payout settings are
    /// switched off loses its table on save.
    /// </summary>
    internal class PayoutSettingsPresenter
    {
        /// <summary>
        /// This is the smallest allowed buy-in and also the gap between ranges. A row's upper bound
        /// is the next row's buy-in minus 0.01.
        /// </summary>
        private const decimal MIN_BUY_IN = 0.01m;
        private const int BUY_IN_PRECISION = 2;

        private readonly IPayoutSettingsView view;
        private readonly BLTournamentJackpotSettings settings;
        private readonly RangeEditorPresenter<PayoutSettingsRow> rangeEditorPresenter;
        /// <summary>
        /// The list stored here is the same object passed to the range editor, and Save reads these
        /// lists.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, List<PayoutSettingsRow>> walletRows = new Dictionary<BLBaseGUID, List<PayoutSettingsRow>>();
        private readonly IDictionary<BLBaseGUID, bool> walletEnabled = new Dictionary<BLBaseGUID, bool>();
        /// <summary>
        /// This is null until the first SelectWallet, and StoreEnabled does nothing while it is
        /// null.
        /// </summary>
        private BLBaseGUID walletId;

        public PayoutSettingsPresenter(IPayoutSettingsView view, BLTournamentJackpotSettings settings)
        {
            this.view = view;
            this.settings = settings;
            view.SetPresenter(this);
            rangeEditorPresenter = new MinInfinityRangeEditorPresenter<PayoutSettingsRow>(view.RangeEditorView, MIN_BUY_IN, BUY_IN_PRECISION);
        }

        public void SetWallets(IReadOnlyList<BLWalletType> walletTypes, BLBaseGUID defaultWalletId, bool singleWallet)
        {
            view.SetWallets(walletTypes.ToDictionary(walletType => walletType.Guid, walletType => walletType.Name), defaultWalletId, singleWallet);
            SelectWallet(defaultWalletId);
        }

        /// <summary>
        /// Keeps the edits of the wallet shown so far and shows the table of the chosen one. A
        /// wallet without a table starts from the default one, switched off.
        /// </summary>
        public void SelectWallet(BLBaseGUID selectedWalletId)
        {
            // This must run before walletId changes, or the flag shown for the old wallet would be
            // stored under the new one.
            StoreEnabled();
            walletId = selectedWalletId;
            if (!walletRows.TryGetValue(walletId, out var rows))
            {
                var payoutSettings = FindPayoutSettings(walletId);
                // A wallet starts switched on exactly when settings already exist for it.
                walletEnabled[walletId] = payoutSettings != null;
                // For a new wallet, the fresh settings object only feeds CreateRows and is not
                // added to settings here.
                rows = CreateRows(payoutSettings ?? new BLTournamentJackpotWalletPayoutSettings(walletId));
                walletRows[walletId] = rows;
            }

            view.PayoutSettingsEnabled = walletEnabled[walletId];
            rangeEditorPresenter.SetRows(rows);
        }

        public void Save()
        {
            StoreEnabled();
            foreach (var pair in walletRows)
            {
                var payoutSettings = FindPayoutSettings(pair.Key);
                // A wallet that is switched off has its existing settings removed, and nothing is
                // written for it.
                if (!walletEnabled[pair.Key])
                {
                    if (payoutSettings != null)
                    {
                        settings.PayoutSettings.Remove(payoutSettings);
                    }
                    continue;
                }

                if (payoutSettings == null)
                {
                    payoutSettings = new BLTournamentJackpotWalletPayoutSettings(pair.Key);
                    settings.PayoutSettings.Add(payoutSettings);
                }
                // Only each row's From is stored, and a null From becomes 0. The To bounds are
                // rebuilt by CreateRows from the next row's cost on the next load.
                payoutSettings.BuyInCosts = pair.Value.Select(row => row.Range.From.GetValueOrDefault()).ToList();
                payoutSettings.PayPercents = pair.Value.Select(row => row.PayPercent).ToList();
            }
        }

        private void StoreEnabled()
        {
            if (walletId != null)
            {
                walletEnabled[walletId] = view.PayoutSettingsEnabled;
            }
        }

        private BLTournamentJackpotWalletPayoutSettings FindPayoutSettings(BLBaseGUID id)
        {
            // The static Equals accepts a null WalletId and otherwise defers to BLBaseGUID's own
            // Equals.
            return settings.PayoutSettings.FirstOrDefault(payoutSettings => Equals(payoutSettings.WalletId, id));
        }

        /// <summary>
        /// For example, costs [1, 10, 100] give the ranges 1 to 9.99, 10 to 99.99, and 100 upward.
        /// A missing percent reads as 0, and an empty cost list gives no rows.
        /// </summary>
        private static List<PayoutSettingsRow> CreateRows(BLTournamentJackpotWalletPayoutSettings payoutSettings)
        {
            var costs = payoutSettings.BuyInCosts;
            return costs
                .Select((cost, index) => new PayoutSettingsRow
                {
                    Range = new Range(cost, index < costs.Count - 1 ? costs[index + 1] - MIN_BUY_IN : (decimal?)null),
                    PayPercent = index < payoutSettings.PayPercents.Count ? payoutSettings.PayPercents[index] : 0m
                })
                .ToList();
        }
    }
}
