/*
 * Coordinates the player personal-data window. It loads the player once through the repository and
 * builds four section view models that all share that single PlayerPersonal object. On save, each
 * section writes its edits into that object before it is sent back. Load must finish successfully
 * before Save runs, because the sections are created only there. A failed load closes the window
 * instead of showing empty sections.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
    internal class PlayerPersonalViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        public PlayerPersonalViewModel(
            BLBaseGUID playerId,
            SessionContext context,
            PlayerPersonalRepository repository,
            PlayerPersonalService playerPersonalService,
            VerificationService verificationService)
        {
            this.playerId = playerId;
            this.context = context;
            this.repository = repository;
            this.playerPersonalService = playerPersonalService;

            // The verification service is captured only by this command and is not kept as a
            // field; the command passes the player id and false to it.
            VerifyDataCommand = new DelegateCommand(() => verificationService.VerifyPlayer(playerId, false));
        }

        public AccountInfoViewModel AccountInfoViewModel
        {
            get => accountInfoViewModel;
            private set => SetPropertyValue(ref accountInfoViewModel, value);
        }

        public ContactsViewModel ContactsViewModel
        {
            get => contactsViewModel;
            private set => SetPropertyValue(ref contactsViewModel, value);
        }

        public PersonalInfoViewModel PersonalInfoViewModel
        {
            get => personalInfoViewModel;
            private set => SetPropertyValue(ref personalInfoViewModel, value);
        }

        public AddressInfoViewModel AddressInfoViewModel
        {
            get => addressInfoViewModel;
            private set => SetPropertyValue(ref addressInfoViewModel, value);
        }
        
        public DelegateCommand VerifyDataCommand { get; }

        public async Task Load()
        {
            var result = await repository.Get(playerId);
            // When the player cannot be loaded, the window closes and the section view models stay
            // null.
            if (!result.IsLoaded)
            {
                Close();
                return;
            }

            player = result.Value;
            // All four sections receive the same player instance, so their Save calls write into
            // one object.
            AccountInfoViewModel = new AccountInfoViewModel(player, context, playerPersonalService);
            ContactsViewModel = new ContactsViewModel(player, context);
            PersonalInfoViewModel = new PersonalInfoViewModel(player, context);
            AddressInfoViewModel = new AddressInfoViewModel(player, context);
        }
        
        /// <summary>
        /// Each section writes into the shared player before repository.Set sends it, so calling
        /// Set earlier would send unchanged data. The result of Set is passed to OnSave.
        /// </summary>
        protected override async Task Save()
        {
            AccountInfoViewModel.Save();
            ContactsViewModel.Save();
            PersonalInfoViewModel.Save();
            AddressInfoViewModel.Save();
            OnSave(await repository.Set(player));
        }

        private readonly BLBaseGUID playerId;
        private readonly SessionContext context;
        private readonly PlayerPersonalRepository repository;
        private readonly PlayerPersonalService playerPersonalService;
        private PlayerPersonal player;
        private ContactsViewModel contactsViewModel;
        private PersonalInfoViewModel personalInfoViewModel;
        private AddressInfoViewModel addressInfoViewModel;
        private AccountInfoViewModel accountInfoViewModel;
    }
}
