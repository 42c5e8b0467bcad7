/*
 * Backs the tournament password dialog. Load copies the service's current password into the edit
 * model. Save writes the edited value back to the service and asks the user to confirm. Only after
 * a Yes does it await the service's save and pass that result to OnSave.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal class ChangeTournamentPasswordViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        private readonly ChangeTournamentPasswordService service;
        private readonly PasswordDialogService dialogService;

        public ChangeTournamentPasswordViewModel(ChangeTournamentPasswordService service, 
            PasswordDialogService dialogService, 
            PasswordService passwordService)
        {
            this.service = service;
            this.dialogService = dialogService;

            PasswordModel = new PasswordEditViewModel(passwordService, true);
        }

        public PasswordEditViewModel PasswordModel { get; }
        
        public void Load()
        {
            PasswordModel.Password = service.Password;
        }

        protected override async Task Save()
        {
            service.Password = PasswordModel.Password;
            // Declining returns before the service's Save or OnSave runs.
            if (!dialogService.AskConfirmation())
                return;
            
            base.OnSave(await service.Save());
        }
    }
}
