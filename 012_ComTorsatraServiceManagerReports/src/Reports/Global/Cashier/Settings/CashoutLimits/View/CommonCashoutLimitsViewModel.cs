/*
 * Edits the common cashout limits of the wallet types the repository returns, and can clear the
 * personal limits of all players. EditLimits loads one item per wallet type, and Save sends only
 * the items whose values changed. The reset command asks the user to confirm before it clears
 * personal limits.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.Mvvm;
    using Helpers;

    using Com.Torsatra.ServiceManager.Reports.Common;
    using BizLogic;

    internal class CommonCashoutLimitsViewModel : CashoutLimitsViewModel<CashoutLimitsItemViewModel>
    {
        public CommonCashoutLimitsViewModel(CashoutLimitsRepository cashoutLimitsRepository, SessionContext sessionContext)
            : base(cashoutLimitsRepository, sessionContext)
        {
            ResetCommand = new AsyncCommand(Reset);
        }

        /// <summary>
        /// Does nothing if the count fails to load or is zero. Otherwise the user must pick "Clear"
        /// in a dialog that shows how many players are affected.
        /// </summary>
        private async Task Reset()
        {
            var numberOfPersonalCashoutsLimits = await CashoutLimitsRepository.GetNumberOfPersonalCashoutLimits();

            if (!numberOfPersonalCashoutsLimits.IsLoaded)
            {
                return;
            }

            var numberOfLimits = (int) numberOfPersonalCashoutsLimits.Value;

            if (numberOfLimits == 0)
            {
                return;
            }

            if (MessageDialog.Show($"Clear personal cashout limits for all player?\n" +
                    $"Personal limits will be reset for {numberOfLimits} players.",
                                    title: "Clear",
                                    icon: MessageBoxIcon.Question,
                                    canEscape: true,
                                    buttons: new[] { "Clear", "Cancel" }) != "Clear")
            {
                return;
            }

            // Saving is disabled while the server clears the limits and enabled again after the
            // await completes.
            SaveEnabled = false;
            await CashoutLimitsRepository.ResetAllPersonalCashoutLimits();
            SaveEnabled = true;
        }

        public async Task EditLimits(BLBaseGUID selectedWalletType)
        {
            IsLoading = true;
            var result = await CashoutLimitsRepository.GetCashoutLimits();

            if (!result.IsLoaded)
            {
                return;
            }

            foreach (var cashoutLimitsSetting in result.Value)
            {
                AddItem(cashoutLimitsSetting, selectedWalletType).SetCashoutLimits(cashoutLimitsSetting);
            }

            IsLoading = false;
        }

        protected override CashoutLimitsItemViewModel CreateItem()
        {
            return new CashoutLimitsItemViewModel(SessionContext);
        }

        protected override async Task Save()
        {
            // SaveLimits returns null for unchanged items, so only edited limits are kept. With no
            // edits, OnSave(true) reports success without a server call; otherwise OnSave receives
            // the IsLoaded flag of the server result.
            var cashoutLimits = Items.Select(itemViewModel => itemViewModel.SaveLimits()).Where(cashoutLimits => cashoutLimits != null).ToList();

            if (cashoutLimits.Any())
            {
                OnSave((await CashoutLimitsRepository.SetCashoutLimits(cashoutLimits)).IsLoaded);
            }
            else
            {
                OnSave(true);
            }
        }
    }
}
