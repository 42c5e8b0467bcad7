/*
 * Form model for editing an existing bounty jackpot. Load fetches it by id, keeps it as the
 * instance to update and fills the form. Save writes the current amount, the initial amount and
 * rebuilt settings back into that instance and sends it to the repository. Name and wallet are not
 * copied back. Save depends on the jackpot kept by Load, so Load must finish first.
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
    internal class EditBountyJackpotViewModel : BountyJackpotViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID jackpotId;
        private readonly Action<bool, BLJackpotInfo> onSave;

        private BountyJackpot jackpot;

        public EditBountyJackpotViewModel(BLBaseGUID jackpotId, SessionContext context, JackpotRepository repository,
                                          Action<bool, BLJackpotInfo> onSave) : base(OperationType.Edit, context,
                repository)
        {
            this.jackpotId = jackpotId;
            this.onSave = onSave;
        }

        public async Task Load()
        {
            IsLoading = true;
            var result = await repository.GetJackpot(jackpotId);
            // Single throws unless exactly one object comes back.
            var jackpotInfo = result.Objects.Cast<BLJackpotInfo>().Single();
            // Assumes the amounts are set and the settings are of the bounty type; otherwise
            // .Value or the cast throws.
            jackpot = new BountyJackpot((BLBaseGUID)jackpotInfo.Guid, jackpotInfo.Name, jackpotInfo.WalletId,
                                        jackpotInfo.CurrentAmount.Value, jackpotInfo.InitialAmount.Value,
                                        (BountyJackpotSettings)jackpotInfo.JackpotSettings);
            // Each assignment goes through the property setters, so tooltips and validation update
            // as values load.
            Name = jackpot.Name;
            Wallet = jackpot.WalletId;
            CurrentAmount = jackpot.CurrentAmount;
            InitialAmount = jackpot.InitialAmount;
            SetJackpotSettings(jackpot.Settings);
            IsLoading = false;
        }

        protected override async Task Save()
        {
            var prizes = PrizesViewModel.Prizes;
            var payouts = PayoutsViewModels.Select(payout => payout.GetSettings()).ToList();
            var settings = new BountyJackpotSettings(ChanceToWin, prizes, payouts, context);
            jackpot.CurrentAmount = CurrentAmount;
            jackpot.InitialAmount = InitialAmount;
            jackpot.Settings = settings;
            CallResult<BLJackpotInfo> result = await repository.SetJackpot(jackpot);
            OnSave(result.IsLoaded);
            // Unlike the create form, the callback runs directly on the current thread, not
            // through the dispatcher.
            onSave?.Invoke(result.IsLoaded, result.Value);
        }
    }
}
