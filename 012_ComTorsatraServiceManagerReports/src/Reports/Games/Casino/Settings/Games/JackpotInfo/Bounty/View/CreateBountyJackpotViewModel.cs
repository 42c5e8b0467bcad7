/*
 * Form model for creating a bounty jackpot. Load fills the form from default settings. Save builds
 * validated settings from the form, sends a new jackpot to the repository and reports the result
 * to the base class and to the optional callback.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    internal class CreateBountyJackpotViewModel : BountyJackpotViewModel, ILoadViewModel
    {
        private readonly Action<bool, BLJackpotInfo> onSave;

        public CreateBountyJackpotViewModel(SessionContext context, JackpotRepository repository,
                                            Action<bool, BLJackpotInfo> onSave) : base(OperationType.Create, context,
                repository)
        {
            this.onSave = onSave;
        }

        public void Load()
        {
            SetJackpotSettings(new BountyJackpotSettings(context));
        }

        protected override async Task Save()
        {
            var prizes = PrizesViewModel.Prizes;
            var payouts = PayoutsViewModels.Select(payout => payout.GetSettings()).ToList();
            // Throws ArgumentException for invalid chance, prizes or payouts, before the
            // repository is called.
            var settings = new BountyJackpotSettings(ChanceToWin, prizes, payouts, context);
            var jackpot = new BountyJackpot(Name, Wallet, InitialAmount, settings);
            CallResult<BLJackpotInfo> result = await repository.CreateBountyJackpot(jackpot);
            OnSave(result.IsLoaded);
            if (onSave != null)
            {
                // Runs the callback on the UI dispatcher with the success flag and the returned
                // info. It is skipped when there is no dispatcher.
                Application.Current.Dispatcher?.Invoke(onSave, result.IsLoaded, result.Value);
            }
        }
    }
}
