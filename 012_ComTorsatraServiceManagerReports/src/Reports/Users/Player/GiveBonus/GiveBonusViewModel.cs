/*
 * Backs the give-bonus dialog for one or more players. Load fetches the bonus settings and,
 * depending on the enabled features, the promo code list and the e-mail templates, all in
 * parallel. Picking a promo name asks the server for that code's settings; they fill a read-only
 * list, and the returned error code feeds validation. Save sends either the promo name with an
 * empty settings list, or no name with the manually edited settings. The comment always goes
 * along, and a template key goes only when e-mail sending is ticked.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GiveBonus
{
    internal class GiveBonusViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        /// <summary>
        /// Expected to hold at least one player, since PlayerLogin reads index zero and MassMode
        /// compares the count with one.
        /// </summary>
        private readonly System.Collections.Generic.IReadOnlyList<BLPlayer> players;
        private readonly GiveBonusService service;
        private readonly Global.Cashier.Settings.PromotionalCodes.PromoCodeRepository repository;
        private bool usePromoName;
        private System.Collections.ObjectModel.ObservableCollection<string> promoNameList;
        private string promoName;
        /// <summary>
        /// Server error code from the last promo lookup, kept so ValidateProperty can turn it into
        /// a message.
        /// </summary>
        private string promoNameErrorCode;
        private string comment;
        private bool sendEmail;
        private Global.Promotions.Common.BonusSettingsListViewModel bonusSettingsListViewModel;
        private Global.Promotions.Common.BonusSettingsListViewModel promoBonusSettingsListViewModel;
        private readonly Global.Promotions.Common.BonusSettingDataService bonusSettingDataService;

        public GiveBonusViewModel(System.Collections.Generic.IReadOnlyList<BLPlayer> players, GiveBonusService service, Global.Cashier.Settings.PromotionalCodes.PromoCodeRepository repository, Global.Promotions.Common.BonusService bonusService, Global.Promotions.Common.BonusSettingDataService bonusSettingDataService)
        {
            this.players = players;
            this.service = service;
            this.repository = repository;
            this.bonusSettingDataService = bonusSettingDataService;
            // The templates view model exists only when the e-mail feature is on; with the feature
            // off, MessageTemplatesViewModel stays null.
            if (EmailNotificationFeature)
            {
                MessageTemplatesViewModel = new MessageTemplatesViewModel(service.MessageTemplateNavigationService)
                {
                    AllowNullItem = true,
                };
            }

            OpenDocCommand = new DelegateCommand(() => Helpers.WebDocPages.DOCS_URL_PROMO_MANUAL_START.Open(service.WebDocPageUrl));

            BonusSettingsListViewModel = new Global.Promotions.Common.BonusSettingsListViewModel(bonusService);
            // This second list shows the bonus settings attached to the chosen promo code, so it
            // is read-only; the first list is edited by hand.
            PromoBonusSettingsListViewModel = new Global.Promotions.Common.BonusSettingsListViewModel(bonusService) { IsReadOnly = true };
        }

        public bool PromoCodeFeature => service.PromoCodeFeatureEnabled;

        public bool EmailNotificationFeature => service.EmailNotificationFeatureEnabled;

        /// <summary>
        /// Two or more players count as mass mode, and the promo code queries are filtered by this
        /// flag.
        /// </summary>
        public bool MassMode => players.Count > 1;

        public string PlayerLogin => players[0].Account;
        public int PlayersCount => players.Count;

        public bool UsePromoName
        {
            get => usePromoName;
            set
            {
                // When promo use is switched off, PromoName is validated again. ValidateProperty
                // yields nothing in that state, so any earlier promo errors are cleared.
                if (SetPropertyValue(ref usePromoName, value) && !value)
                    Validate(nameof(PromoName));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> PromoNameList
        {
            get => promoNameList;
            set => SetPropertyValue(ref promoNameList, value);
        }

        public string PromoName
        {
            get => promoName;
            set
            {
                if (SetPropertyValue(ref promoName, value))
                {
                    OnPromoNameChanged();
                }
            }
        }

        public string Comment
        {
            get => comment;
            set => SetPropertyValue(ref comment, value);
        }

        public bool SendEmail
        {
            get => sendEmail;
            set
            {
                if (SetPropertyValue(ref sendEmail, value))
                {
                    // Ticking SendEmail forbids an empty template choice, so a template must be
                    // picked. Unticking allows it again and revalidates, which drops any
                    // "required" error from the picker.
                    MessageTemplatesViewModel.AllowNullItem = !value;
                    if (!value)
                        MessageTemplatesViewModel.Validate();
                }
            }
        }

        public MessageTemplatesViewModel MessageTemplatesViewModel { get; }

        public ICommand OpenDocCommand { get; }

        public Global.Promotions.Common.BonusSettingsListViewModel BonusSettingsListViewModel
        {
            get => bonusSettingsListViewModel;
            private set => SetPropertyValue(ref bonusSettingsListViewModel, value);
        }

        public Global.Promotions.Common.BonusSettingsListViewModel PromoBonusSettingsListViewModel
        {
            get => promoBonusSettingsListViewModel;
            private set => SetPropertyValue(ref promoBonusSettingsListViewModel, value);
        }

        public async Task Load()
        {
            IsLoading = true;

            // Capacity three covers the bonus settings task plus the two feature-dependent tasks.
            var tasks = new System.Collections.Generic.List<Task>(3)
            {
                LoadBonusSettingsData()
            };
            if (PromoCodeFeature)
                tasks.Add(LoadPromoCodeList());
            if (EmailNotificationFeature)
                tasks.Add(LoadEmailTemplates());
            // IsLoading is cleared only after every started load has completed.
            await Task.WhenAll(tasks);

            IsLoading = false;
        }

        private async Task LoadBonusSettingsData()
        {
            // One settings payload is shared by both lists, so the promo list and the manual list
            // offer the same bonus definitions.
            Global.Promotions.Common.BonusSettingsData bonusSettingsData = (await bonusSettingDataService.LoadBonusSettingsData()).Value;
            PromoBonusSettingsListViewModel.SetBonusSettingsData(bonusSettingsData);
            BonusSettingsListViewModel.SetBonusSettingsData(bonusSettingsData);
        }


        private async Task LoadPromoCodeList()
        {
            var promoCodesResult = await repository.GetPromoCodesForGiveBonus(MassMode);
            // If the load fails, PromoNameList keeps its previous value, which is null before the
            // first success.
            if (promoCodesResult.IsLoaded)
            {
                PromoNameList = new System.Collections.ObjectModel.ObservableCollection<string>(promoCodesResult.Value);
            }
        }


        /// <summary>
        /// Runs each time PromoName changes. Because it is async void, exceptions are caught here
        /// and handed to MessageHelper rather than to the caller. IsLoading is reset after the
        /// catch, so an error does not leave the dialog busy.
        /// </summary>
        private async void OnPromoNameChanged()
        {
            IsLoading = true;

            try
            {
                var promoCodeSettingsResult = await repository.GetBonusSettingsForGiveBonus(this.PromoName, this.MassMode);

                // The error code is stored before Validate runs. For example,
                // "PROMOCODE_NOT_FOUND" from the server makes the next validation yield "Code not
                // found".
                this.promoNameErrorCode = promoCodeSettingsResult.Error;

                this.Validate(nameof(PromoName));

                if (promoCodeSettingsResult.IsLoaded)
                {
                    // The read-only list is refreshed only on success. On failure it keeps the
                    // settings of the previously loaded code.
                    this.PromoBonusSettingsListViewModel.SetBonusSettings(promoCodeSettingsResult.Value);
                }
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }

            IsLoading = false;
        }

        private async Task LoadEmailTemplates()
        {
            var emailTemplatesResult = await service.LoadEmailTemplates();
            if (emailTemplatesResult.IsLoaded)
            {
                // Templates are replaced only when the load succeeds. Otherwise the picker keeps
                // whatever items it already had.
                MessageTemplatesViewModel.Items = emailTemplatesResult.Objects.GetGuidItemViewModels();
            }
        }

        /// <summary>
        /// Checks PromoName only, and only while UsePromoName is set. A blank name can yield an
        /// error together with a server error code, so up to two errors come back.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(PromoName))
            {
                if (UsePromoName)
                {
                    if (string.IsNullOrWhiteSpace(PromoName))
                    {
                        yield return new ValidationError("Promo code must be specified.");
                    }

                    if (promoNameErrorCode == "PROMOCODE_NOT_FOUND")
                    {
                        yield return new ValidationError("Code not found");
                    }
                    else if (promoNameErrorCode == "PROMOCODE_IS_NOT_AVAILABLE")
                    {

                        yield return new ValidationError("Code is not available for use");
                    }
                }
            }
        }

        /// <summary>
        /// The two branches are exclusive. With a promo code, the manual settings are replaced by
        /// an empty list. Without one, the name is sent as null and the manual list's settings are
        /// used.
        /// </summary>
        protected override async Task Save()
        {
            // Save is refused when no bonus is chosen; an e-mail on its own is not enough.
            if (!UsePromoName && !BonusSettingsListViewModel.HasBonusSettings)
            {
                MessageHelper.ShowErrorMessage("No bonus to give");
                return;
            }

            // Player objects are reduced to their base GUIDs, which is the form the repository
            // call takes.
            System.Collections.Generic.List<BLBaseGUID> players = this.players.Select(player => player.Guid.GetBase()).ToList();
            
            if (UsePromoName)
            {
                var saveResult = await repository.GiveBonus(
                    players,
                    PromoName,
                    new System.Collections.Generic.List<Global.Promotions.Common.BLBaseBonusSetting>(),
                    Comment,
                    SendEmail ? MessageTemplatesViewModel.SelectedKey : (BLBaseGUID)null
                );

                OnSave(saveResult);
            }
            else
            {
                var saveResult = await repository.GiveBonus(
                    players,
                    (string)null,
                    this.BonusSettingsListViewModel.GetBonusSettings(),
                    Comment,
                    SendEmail ? MessageTemplatesViewModel.SelectedKey : (BLBaseGUID)null
                );

                OnSave(saveResult);
            }
        }
    }
}
