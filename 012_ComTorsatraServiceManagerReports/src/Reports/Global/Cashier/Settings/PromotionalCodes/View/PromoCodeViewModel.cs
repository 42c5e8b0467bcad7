/*
 * Backs the window that creates, views, edits, clones or compares a promotional code held in
 * bean.PromoCode. The constructor picks the mode from bean.OperationType, builds the child limit
 * and bonus view models, passes the read-only state down to them and registers messenger handlers
 * for referrer and alias events. Load fills the usage-type choices and sets IsLoading. OnLoad then
 * copies bean.PromoCode into the properties and child models and clears IsLoading. SetOldValues
 * compares those loaded values with an older record to set the change flags, and Save writes the
 * edited values back into the same bean.PromoCode object before sending it through the service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Aliases;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    internal partial class PromoCodeViewModel : AsyncValidateSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// Raised after every completed save call with the response's IsLoaded flag and the first
        /// BLPromoCodeListItem among the changed objects, or null when the response has none.
        /// </summary>
        public event Action<bool, BLPromoCodeListItem> PromoCodeSaved;

        /// <summary>
        /// Upper bound used by OnLoad: a loaded alias total of 9999 is shown as the alias count,
        /// while a total of 10000 or more is shown as 0.
        /// </summary>
        private const int maxNumberOfAliases = 10000;
        /// <summary>
        /// Length of a generated promo code name, and also the minimum overall length
        /// GenerateAliasExample aims for.
        /// </summary>
        private const int RANDOM_PROMO_CODE_NAME_LENGTH = 6;

        private readonly PromotionalCodeBean bean;
        private readonly PromoCodeService service;
        private readonly IMessenger messenger;
        /// <summary>
        /// One generator per view model, shared by GeneratePromoCode and GenerateAliasExample.
        /// </summary>
        private readonly Random random;

        private string title;
        private string name;
        private Color tileColor;
        private bool useViaAlias;
        private int numberOfAliases;
        private string aliasPrefix;
        private string aliasExample;
        /// <summary>
        /// The three alias counters keep TotalAliases equal to ActiveAliases plus UsedAliases:
        /// OnLoad sets them that way, OnAliasesAdded raises active and total by the same amount,
        /// and OnAliasesDeleted recomputes all three.
        /// </summary>
        private int activeAliases;
        private int totalAliases;
        private int usedAliases;
        private ObservableCollection<UsageTypeItemViewModel> usageTypes;
        /// <summary>
        /// May stay null until first assigned; the SelectedUsageTypes getter turns null into an
        /// empty list.
        /// </summary>
        private IReadOnlyList<PromoUsageType> selectedUsageTypes;
        private bool isReferringVisible;
        private bool isReferringEnabled;
        private bool isReferPlayer;
        private bool isAffiliate;
        private ObservableCollection<GuidItemViewModel> campaigns;
        private BLBaseGUID selectedCampaign;
        private string status;
        private bool isActiveStatus;
        /// <summary>
        /// HasChanges and the Is…Changed flags below are set only by SetOldValues and stay false
        /// otherwise.
        /// </summary>
        private bool hasChanges;
        private bool isNameChanged;
        private bool isTileColorChanged;
        private bool isBonusesChanged;
        private bool isReferPlayerChanged;
        private bool isReferrerChanged;
        private bool isSelectedCampaignChanged;
        /// <summary>
        /// Filled by OnLoad when the stored limits carry an old players filter, so that
        /// SetOldValues can later compare it with the older record.
        /// </summary>
        private PromoCodeLimitsOldPlayersFilter oldPlayersFilter;
        private bool isPlayersFilterChanged;
        /// <summary>
        /// Both change lists are built only by SetOldValues.
        /// </summary>
        private ObservableCollection<LimitItemViewModel> paymentSystemChanges;
        private ObservableCollection<LimitItemViewModel> facesChanges;

        public PromoCodeViewModel(
            PromotionalCodeBean bean,
            FindUserViewModel findReferrerViewModel,
            PromoCodeService service,
            IMessenger messenger,
            BonusService bonusService)
        {
            this.bean = bean;
            this.service = service;
            this.messenger = messenger;

            random = new Random();

            // Only View mode sets IsReadOnly. Create and Clone both set IsCreateMode, but only
            // Create starts with a default of 100 aliases. An OperationType matching none of these
            // cases leaves every mode flag false and the title unset.
            switch (bean.OperationType)
            {
                case OperationType.Create:
                    Title = "Create promotional code";
                    IsCreateMode = true;
                    // random is created above this line because the NumberOfAliases setter
                    // immediately builds an alias example with it.
                    NumberOfAliases = 100;
                    break;
                case OperationType.View:
                    Title = "View promotional code";
                    IsViewMode = true;
                    IsReadOnly = true;
                    break;
                case OperationType.Edit:
                    Title = "Edit promotional code";
                    IsEditMode = true;
                    break;
                case OperationType.Clone:
                    Title = "Clone promotional code";
                    IsCreateMode = true;
                    break;
            }

            GeneratePromoCodeCommand = new DelegateCommand(GeneratePromoCode);

            DescriptionViewModel = new MultiLanguageHtmlTextViewModel();
            // Seeds the description editor with the bean's languages and default language before
            // OnLoad sets any stored content.
            DescriptionViewModel.AddLocalizedContent(bean.Languages, bean.DefaultLanguageCode);

            ExportActiveAliasesCommand = new AsyncCommand(() => ExportAliases(true, false));
            ExportUsedAliasesCommand = new AsyncCommand(() => ExportAliases(false, true));
            ExportAllAliasesCommand = new AsyncCommand(() => ExportAliases(true, true));
            ManageAliasesCommand = new DelegateCommand(ManageAliases);
            AddMoreAliasesCommand = new DelegateCommand(AddMoreAliases);

            // Whether the referring section is shown comes from the bean once; IsReferringEnabled
            // is what changes later with the usage types.
            IsReferringVisible = bean.ReferringEnabled; 

            FindReferrerViewModel = findReferrerViewModel;

            // Referrer selection and clearing update the affiliate and campaign state. The alias
            // messages keep the alias counters in step with changes made in the alias windows.
            messenger.Register<FoundItemSelectedMessage<FoundUserViewModel>>(this, OnReferrerSelected);
            messenger.Register<FoundItemClearedMessage>(this, OnReferrerCleared);
            messenger.Register<AliasesAddedMessage>(this, OnAliasesAdded);
            messenger.Register<AliasesDeletedMessage>(this, OnAliasesDeleted);

            MaxUsagesNumberViewModel = new MaxUsagesNumberLimitViewModel(bean.OperationType, messenger);
            // The per-player limit is given the total-usage limit model as well as the messenger.
            MaxUsagesNumberPerPlayerViewModel = new MaxUsagesNumberPerPlayerLimitViewModel(MaxUsagesNumberViewModel, messenger);
            MaxUsagePerPeriodLimitViewModel = new MaxUsagePerPeriodLimitViewModel(bean.PeriodUnitTypeNames);
            MaxUsagePerUserPerPeriodLimitViewModel = new MaxUsagePerPeriodLimitViewModel(bean.PeriodUnitTypeNames);
            ExpirationDateViewModel = new ExpirationDateViewModel();
            MinDepositLimitViewModel = new MinDepositLimitViewModel();
            PaymentSystemsLimitViewModel = new ListLimitViewModel();
            FaceLimitViewModel = new FaceLimitViewModel();
            PlayersFilterViewModel = new AccessRuleSingleSelectionViewModel(service.PlayersFilterNavigationService, null)
                { AllowNullItem = true };
            BonusSettingsListViewModel = new BonusSettingsListViewModel(bonusService);

            ((BaseViewModel)DescriptionViewModel).IsReadOnly = IsReadOnly;
            ((BaseViewModel)FindReferrerViewModel).IsReadOnly = IsReadOnly;
            // These calls must come after the mode switch, because IsReadOnly is only set there,
            // and it is true only in View mode.
            MaxUsagesNumberViewModel.SetReadOnly(IsReadOnly);
            MaxUsagesNumberPerPlayerViewModel.SetReadOnly(IsReadOnly);
            MaxUsagePerPeriodLimitViewModel.SetReadOnly(IsReadOnly);
            MaxUsagePerUserPerPeriodLimitViewModel.SetReadOnly(IsReadOnly);
            ExpirationDateViewModel.SetReadOnly(IsReadOnly);
            MinDepositLimitViewModel.SetReadOnly(IsReadOnly);
            PaymentSystemsLimitViewModel.SetReadOnly(IsReadOnly);
            FaceLimitViewModel.SetReadOnly(IsReadOnly);
            ((BaseViewModel)PlayersFilterViewModel).IsReadOnly = IsReadOnly;
            BonusSettingsListViewModel.IsReadOnly = IsReadOnly;

            OpenDocCommand = new DelegateCommand(() =>
            {
                // Opens the promo codes documentation page using the URL data carried by the bean.
                WebDocPages.DOCS_URL_PROMOCODES_START.Open(bean.WebDocPageUrl);
            });

            // Input mask for the promo code name, taken from the shared validity masks.
            PromoCodeMask = LocalValidityMasks.PromoCode.RegExpMask;
        }

        public BonusSettingsListViewModel BonusSettingsListViewModel { get; }
        
        public bool IsCreateMode { get; }

        public bool IsEditMode { get; }

        public bool IsViewMode { get; }

        public string Title
        {
            get => title;
            private set => SetPropertyValue(ref title, value);
        }

        [Required(ErrorMessage = "Promo code can't be empty")]
        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value);
        }

        public string PromoCodeMask { get; }

        public ICommand GeneratePromoCodeCommand { get; }

        public MultiLanguageHtmlTextViewModel DescriptionViewModel { get; }

        public Color TileColor
        {
            get => tileColor;
            set => SetPropertyValue(ref tileColor, value);
        }

        public bool UseViaAlias
        {
            get => useViaAlias;
            set
            {
                // NumberOfAliases has a validation rule that depends on UseViaAlias, so toggling
                // aliases re-runs that rule.
                if (SetPropertyValue(ref useViaAlias, value))
                    Validate(nameof(NumberOfAliases));
            }
        }

        public int NumberOfAliases
        {
            get => numberOfAliases;
            set
            {
                // The example's length depends on how many digits the alias count has, so each
                // real change regenerates it.
                if (SetPropertyValue(ref numberOfAliases, value))
                    GenerateAliasExample();
            }
        }

        public string AliasPrefix
        {
            get => aliasPrefix;
            set
            {
                // The prefix is part of the example, so changing it regenerates the example.
                if (SetPropertyValue(ref aliasPrefix, value))
                    GenerateAliasExample();
            }
        }

        public string AliasExample
        {
            get => aliasExample;
            private set => SetPropertyValue(ref aliasExample, value);
        }

        public int ActiveAliases
        {
            get => activeAliases;
            set => SetPropertyValue(ref activeAliases, value);
        }

        public int TotalAliases
        {
            get => totalAliases;
            set => SetPropertyValue(ref totalAliases, value);
        }

        public int UsedAliases
        {
            get => usedAliases;
            set => SetPropertyValue(ref usedAliases, value);
        }

        public ICommand ExportActiveAliasesCommand { get; }

        public ICommand ExportUsedAliasesCommand { get; }

        public ICommand ExportAllAliasesCommand { get; }

        public ICommand ManageAliasesCommand { get; }

        public ICommand AddMoreAliasesCommand { get; }

        public ObservableCollection<UsageTypeItemViewModel> UsageTypes
        {
            get => usageTypes;
            set => SetPropertyValue(ref usageTypes, value);
        }

        public IReadOnlyList<PromoUsageType> SelectedUsageTypes
        {
            // Never returns null, so callers can call Contains or Any directly.
            get => selectedUsageTypes ?? new List<PromoUsageType>();
            set
            {
                // Runs the dependent enable/disable rules only when the value actually changes.
                if (SetPropertyValue(ref selectedUsageTypes, value))
                {
                    OnSelectedUsageTypesChanged();
                }
            }
        }

        public bool IsReferringVisible
        {
            get => isReferringVisible;
            set => SetPropertyValue(ref isReferringVisible, value);
        }

        public bool IsReferringEnabled
        {
            get => isReferringEnabled;
            set => SetPropertyValue(ref isReferringEnabled, value);
        }

        public bool IsReferPlayer
        {
            get => isReferPlayer;
            set
            {
                if (SetPropertyValue(ref isReferPlayer, value))
                {
                    OnIsReferPlayerChanged();
                }
            }
        }

        public FindUserViewModel FindReferrerViewModel { get; }

        public bool IsAffiliate
        {
            get => isAffiliate;
            set => SetPropertyValue(ref isAffiliate, value);
        }

        public ObservableCollection<GuidItemViewModel> Campaigns
        {
            get => campaigns;
            set => SetPropertyValue(ref campaigns, value);
        }

        public BLBaseGUID SelectedCampaign
        {
            get => selectedCampaign;
            set => SetPropertyValue(ref selectedCampaign, value);
        }

        public MaxUsagesNumberLimitViewModel MaxUsagesNumberViewModel { get; }

        public MaxUsagesNumberPerPlayerLimitViewModel MaxUsagesNumberPerPlayerViewModel { get; }

        public MaxUsagePerPeriodLimitViewModel MaxUsagePerPeriodLimitViewModel { get; }

        public MaxUsagePerPeriodLimitViewModel MaxUsagePerUserPerPeriodLimitViewModel { get; }

        public ExpirationDateViewModel ExpirationDateViewModel { get; }

        public MinDepositLimitViewModel MinDepositLimitViewModel { get; }

        public ListLimitViewModel PaymentSystemsLimitViewModel { get; }

        public ObservableCollection<LimitItemViewModel> PaymentSystemChanges
        {
            get => paymentSystemChanges;
            set => SetPropertyValue(ref paymentSystemChanges, value);
        }

        public FaceLimitViewModel FaceLimitViewModel { get; }

        public ObservableCollection<LimitItemViewModel> FacesChanges
        {
            get => facesChanges;
            set => SetPropertyValue(ref facesChanges, value);
        }

        public AccessRuleSingleSelectionViewModel PlayersFilterViewModel { get; }

        public string Status
        {
            get => status;
            set => SetPropertyValue(ref status, value);
        }

        public bool IsActiveStatus
        {
            get => isActiveStatus;
            set => SetPropertyValue(ref isActiveStatus, value);
        }

        public bool HasChanges
        {
            get => hasChanges;
            set => SetPropertyValue(ref hasChanges, value);
        }

        public bool IsNameChanged
        {
            get => isNameChanged;
            set => SetPropertyValue(ref isNameChanged, value);
        }

        public bool IsTileColorChanged
        {
            get => isTileColorChanged;
            set => SetPropertyValue(ref isTileColorChanged, value);
        }

        public bool IsBonusesChanged
        {
            get => isBonusesChanged;
            set => SetPropertyValue(ref isBonusesChanged, value);
        }

        public bool IsReferPlayerChanged
        {
            get => isReferPlayerChanged;
            set => SetPropertyValue(ref isReferPlayerChanged, value);
        }

        public bool IsReferrerChanged
        {
            get => isReferrerChanged;
            set => SetPropertyValue(ref isReferrerChanged, value);
        }

        public bool IsSelectedCampaignChanged
        {
            get => isSelectedCampaignChanged;
            set => SetPropertyValue(ref isSelectedCampaignChanged, value);
        }

        public bool IsPlayersFilterChanged
        {
            get => isPlayersFilterChanged;
            set => SetPropertyValue(ref isPlayersFilterChanged, value);
        }

        public ICommand OpenDocCommand { get; }

        /// <summary>
        /// Replaces the name with six random uppercase characters.
        /// </summary>
        private void GeneratePromoCode() 
            => Name = GenerateRandomString(RANDOM_PROMO_CODE_NAME_LENGTH);

        /// <summary>
        /// Builds a sample alias whose random part is long enough for the alias count and at least
        /// 3 characters. Examples: with 100 aliases and prefix "AB", 3 digits and 2 prefix
        /// characters give max(5, 6) = 6, so the sample is "AB" plus 4 random characters. With
        /// prefix "PROMO1", max(9, 6) = 9 leaves 3. With no prefix, the sample is 6 random
        /// characters.
        /// </summary>
        private void GenerateAliasExample()
        {
            int numberLength = NumberOfAliases.ToString().Length;
            int prefixLength = string.IsNullOrEmpty(AliasPrefix) ? 0 : AliasPrefix.Length;
            int maxLength = Math.Max(prefixLength + numberLength, RANDOM_PROMO_CODE_NAME_LENGTH);
            int resultLength = Math.Max(maxLength - prefixLength, 3);

            // A null prefix adds nothing to the concatenation, so the sample is just the random
            // part.
            AliasExample = AliasPrefix + GenerateRandomString(resultLength);
        }

        /// <summary>
        /// The generated characters are uppercased before being returned.
        /// </summary>
        private string GenerateRandomString(int length) 
            => StringUtils.GenerateRandomDigitsAndChars(length, random).ToUpper();

        /// <summary>
        /// Newly added aliases count as active and raise the total by the same amount; the used
        /// count does not change.
        /// </summary>
        private void OnAliasesAdded(AliasesAddedMessage message)
        {
            ActiveAliases += message.Count;
            TotalAliases += message.Count;
        }

        /// <summary>
        /// Recomputes all three counters from the aliases that remain. For example, 5 remaining
        /// aliases with 2 used give a total of 5, 2 used and 3 active.
        /// </summary>
        private void OnAliasesDeleted(AliasesDeletedMessage message)
        {
            TotalAliases = message.RemainingAliases.Count;
            UsedAliases = message.RemainingAliases.Count(alias => alias.Status == PromoCodeAliasStatus.Used);
            ActiveAliases = TotalAliases - UsedAliases;
        }

        /// <summary>
        /// The flag pairs (true,false), (false,true) and (true,true) export active aliases only,
        /// used aliases only, or both. The CSV data returned by the repository goes straight to a
        /// save-file dialog.
        /// </summary>
        private async Task ExportAliases(bool exportActive, bool exportUsed)
        {
            IsLoading = true;
            var response = await service.PromoCodeRepository.ExportAliases(bean.PromoCode.Guid, exportActive, exportUsed);
            IsLoading = false;

            GUIUtils.ShowSaveCSVFileDialog(response.Value.Data);
        }

        private void ManageAliases()
        {
            // Alias management is editable in every mode except View. Show opens the window
            // without blocking this one.
            var window = new ViewAliasesWindow(new ViewAliasesViewModel(bean.PromoCode, service.PromoCodeRepository,
                !(bean.OperationType == OperationType.View), messenger));
            window.Show();
        }

        private void AddMoreAliases()
        {
            // The add window gets the same messenger, so this view model hears about added aliases
            // through OnAliasesAdded.
            var addAliasesWindow = new AddAliasesWindow(new AddAliasesViewModel(bean.PromoCode, service.PromoCodeRepository, messenger));
            addAliasesWindow.Show();
        }

        /// <summary>
        /// Pushes the selection to the bean and then enables dependent controls. Referring is
        /// allowed only with NewUser, and switching it off also clears IsReferPlayer. Deposit-only
        /// limits need ExistingUserAndDeposit, and the per-player limits need either
        /// existing-player type. For example, selecting only NewUser enables referring but disables
        /// the per-player, per-user-per-period, min-deposit and payment-system limits.
        /// </summary>
        private void OnSelectedUsageTypesChanged()
        {
            bean?.UsageTypesChanged(SelectedUsageTypes);

            IsReferringEnabled = SelectedUsageTypes.Contains(PromoUsageType.NewUser);

            if (!IsReferringEnabled)
            {
                IsReferPlayer = false;
            }

            bool isDepositAvailable = SelectedUsageTypes.Contains(PromoUsageType.ExistingUserAndDeposit);
            bool isExistingUser = SelectedUsageTypes.Contains(PromoUsageType.ExistingUser);

            MaxUsagesNumberPerPlayerViewModel.IsEnabled = isDepositAvailable || isExistingUser;

            MinDepositLimitViewModel.IsEnabled = isDepositAvailable;

            PaymentSystemsLimitViewModel.IsEnabled = isDepositAvailable;

            MaxUsagePerUserPerPeriodLimitViewModel.IsEnabled = isDepositAvailable || isExistingUser;
        }

        /// <summary>
        /// Referrer validation is switched on only while a player is being referred.
        /// </summary>
        private void OnIsReferPlayerChanged() => FindReferrerViewModel.SetCanValidate(IsReferPlayer);

        /// <summary>
        /// Reads the referrer from FindReferrerViewModel rather than from the message. Only Agent
        /// and Webmaster users count as affiliates, and only for them are campaigns fetched. The
        /// current campaign is kept if it is still offered; otherwise the first key is taken. With
        /// no campaigns the selection is left unchanged, and the validation below reports the
        /// missing campaigns.
        /// </summary>
        private async void OnReferrerSelected(FoundItemSelectedMessage<FoundUserViewModel> message)
        {
            var user = FindReferrerViewModel.SelectedItem;

            var referrerUserTypes = bean.UserTypes;

            IsAffiliate = new[] { referrerUserTypes.Agent, referrerUserTypes.Webmaster }.Contains(user.User.UserType);

            if (!IsAffiliate) return;

            try
            {
                var campaigns = await service.GetUserCampaigns(user.User.UserType, user.User.Guid);

                Campaigns = ComboUtils.GetGuidItemViewModels(campaigns);
                if (campaigns.Any())
                {
                    if (SelectedCampaign == null || !campaigns.ContainsKey(SelectedCampaign))
                    {
                        SelectedCampaign = campaigns.Keys.First();
                    }
                }

                Validate(nameof(SelectedCampaign));
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        /// <summary>
        /// Clearing the referrer drops affiliate status, so Save then stores no campaign id.
        /// </summary>
        private void OnReferrerCleared(FoundItemClearedMessage message) => IsAffiliate = false;

        /// <summary>
        /// NewUser is offered only when its feature is enabled and is then preselected.
        /// ExistingUserAndDeposit is offered only with the deposits feature, and ExistingUser is
        /// always offered. Assigning SelectedUsageTypes runs the enable rules for this default
        /// selection.
        /// </summary>
        public void Load()
        {
            //init references data
            var collection = new ObservableCollection<UsageTypeItemViewModel>();
            var selectedUsageTypes = new List<PromoUsageType>();

            if (bean.NewUserPromoUsageEnabled)
            {
                collection.Add(new UsageTypeItemViewModel(PromoUsageType.NewUser, "New players during registration"));
                selectedUsageTypes.Add(PromoUsageType.NewUser);
            }

            bool depositsFeatureEnabled = bean.DepositsFeatureEnabled;

            if (depositsFeatureEnabled)
            {
                collection.Add(new UsageTypeItemViewModel(PromoUsageType.ExistingUserAndDeposit,
                    "Existing players together with deposit"));
            }

            collection.Add(new UsageTypeItemViewModel(PromoUsageType.ExistingUser,
                "Existing players as standalone Promotional Code"));

            UsageTypes = collection;
            SelectedUsageTypes = selectedUsageTypes;

            // OnLoad checks these visibility flags to decide whether to fill the deposit limits.
            MinDepositLimitViewModel.IsVisible = depositsFeatureEnabled;
            PaymentSystemsLimitViewModel.IsVisible = depositsFeatureEnabled;

            // Called directly because IsReferPlayer starts false and its setter only reacts to a
            // change, so referrer validation would otherwise never get its initial state.
            OnIsReferPlayerChanged();

            // Stays set until OnLoad clears it.
            IsLoading = true;
        }

        /// <summary>
        /// Copies the stored promo code into the view. It overwrites Load's default usage-type
        /// selection, and it leaves any limit without a stored value in its constructed state.
        /// </summary>
        public void OnLoad()
        {
            IsLoading = false;

            BLPromoCode promoCode = bean.PromoCode;

            Name = promoCode.Name;
            UseViaAlias = promoCode.UseViaAlias;

            // Alias codes take their counters and prefix from the record. Only codes without
            // aliases load a description and tile colour, which matches what Save writes.
            if (UseViaAlias)
            {
                // For example, 120 active and 30 used give a total of 150, which is also shown as
                // the alias count.
                int numberOfAliases = promoCode.ActiveAliases + promoCode.UsedAliases;
                NumberOfAliases = numberOfAliases < maxNumberOfAliases ? numberOfAliases : 0;
                AliasPrefix = promoCode.AliasPrefix;
                ActiveAliases = promoCode.ActiveAliases;
                UsedAliases = promoCode.UsedAliases;
                TotalAliases = numberOfAliases;
            }
            else
            {
                if (promoCode.Descriptions != null)
                {
                    DescriptionViewModel.SetContent(promoCode.Descriptions);
                }

                TileColor = promoCode.TileColor;
            }
            var converter = new PromoUsageTypeEnumConverter(bean.TransactionPromoCodeType);
            // Stored usage types are ids; the converter turns them back into PromoUsageType
            // values. This assignment runs the enable rules again.
            SelectedUsageTypes = promoCode.UsageTypes.Select(converter.CreateEnum).ToList();

            IsReferPlayer = promoCode.Referrer != null;

            if (IsReferPlayer)
            {
                // The stored campaign id is restored only when one was saved; otherwise the
                // current selection stays.
                FindReferrerViewModel.Select(new FoundUserRow(promoCode.Referrer));
                if (promoCode.ReferrerCampaignId != null)
                {
                    SelectedCampaign = promoCode.ReferrerCampaignId;
                }
            }

            MaxUsagesNumberViewModel.SetUsagesNumber(promoCode.UsageNumber);

            var limits = promoCode.Limits;

            var maxUsageNumber = limits.MaxUsageNumber;

            // Each optional limit is ticked only when the record holds a value for it.
            if (maxUsageNumber.HasValue)
            {
                MaxUsagesNumberViewModel.IsChecked = true;
                MaxUsagesNumberViewModel.Value = maxUsageNumber.Value;
            }

            var maxUsageNumberPerUser = limits.MaxUsageNumberPerUser;

            if (maxUsageNumberPerUser.HasValue)
            {
                MaxUsagesNumberPerPlayerViewModel.IsChecked = true;
                MaxUsagesNumberPerPlayerViewModel.Value = maxUsageNumberPerUser.Value;
            }

            MaxUsagePerPeriodLimitViewModel.SetValue(limits.MaxUsagePerPeriod);

            MaxUsagePerUserPerPeriodLimitViewModel.SetValue(limits.MaxUsagePerUserPerPeriod);

            var expirationDate = limits.ExpirationDate;

            if (expirationDate.HasValue)
            {
                ExpirationDateViewModel.IsChecked = true;
                ExpirationDateViewModel.Value = expirationDate.Value;
            }

            // Deposit limits are filled only when the deposits feature made them visible in Load.
            if (MinDepositLimitViewModel.IsVisible)
            {
                MinDepositLimitViewModel.Bean = bean.CurrenciesBean;

                var money = limits.MinDepositAmount;

                // A null or empty amount list is treated as having no minimum-deposit limit.
                if (money != null && money.Any())
                {
                    MinDepositLimitViewModel.IsChecked = true;
                    MinDepositLimitViewModel.Value = money;
                }
            }

            if (PaymentSystemsLimitViewModel.IsVisible)
            {
                PaymentSystemsLimitViewModel.SetItems(bean.PaymentSystems, limits.AllowedPaymentSystem);
            }

            FaceLimitViewModel.Init(bean.FacesByDomains);

            var faces = limits.AllowedFaces;

            if (faces != null && faces.Any())
            {
                FaceLimitViewModel.IsChecked = true;
                FaceLimitViewModel.Value = faces;
            }

            // Active is decided by comparing against the bean's Active status. The display text is
            // looked up only when a status exists.
            IsActiveStatus = bean.TransactionPromoCodeStatus.Active.Equals(promoCode.Status);

            if (promoCode.Status != null)
            {
                Status = bean.TransactionPromoCodeStatusesDictionary[promoCode.Status];
            }

            // When the record carries an old players filter, the selector shows a single item with
            // an empty GUID, labelled with the promo code name, and selects it. Otherwise it lists
            // the bean's filters and selects the stored filter id.
            if (limits.OldPlayersFilter != null)
            {
                oldPlayersFilter = limits.OldPlayersFilter;

                var item = new AccessRuleItemViewModel(BLBaseGUID.EmptyGuid, promoCode.Name, false);

                PlayersFilterViewModel.Items = new ObservableCollection<AccessRuleItemViewModel> {item};
                PlayersFilterViewModel.SelectedItem = item;
            }
            else
            {
                PlayersFilterViewModel.SetData(bean.PlayerFilterItems);
                PlayersFilterViewModel.SelectedKey = limits.PlayersFilterId;
            }

            BonusSettingsListViewModel.SetData(promoCode.BonusesSettings, bean.BonusSettingsData);
        }

        /// <summary>
        /// Marks what differs between the already loaded values and an older record. It must run
        /// after OnLoad, because it compares the current properties. A null record leaves the view
        /// unchanged.
        /// </summary>
        public void SetOldValues(BLPromoCode oldValues)
        {
            if (oldValues == null) return;

            Title = "View promotional code changes";

            HasChanges = true;

            IsNameChanged = Name != oldValues.Name;
            IsTileColorChanged = TileColor != oldValues.TileColor;

            var converter = new PromoUsageTypeEnumConverter(bean.TransactionPromoCodeType);

            // A usage type is marked changed when its selection now differs from its presence in
            // the old ids. For example, NewUser selected now but missing from the old list is
            // marked changed.
            foreach (var usageTypeViewModel in UsageTypes)
            {
                usageTypeViewModel.IsChanged = SelectedUsageTypes.Contains(usageTypeViewModel.Key)
                        != oldValues.UsageTypes.Contains(converter.CreateId(usageTypeViewModel.Key));
            }

            // Current bonuses come from the bean's bonus settings bean, not from the list view
            // model.
            var bonuses = bean.BonusSettingsBean.BonusSettings;
            var oldBonuses = oldValues.BonusesSettings;

            IsBonusesChanged = !CollectionUtils.SequenceEqual(bonuses, oldBonuses);

            IsReferPlayerChanged = IsReferPlayer != (oldValues.Referrer != null);

            // The static Equals treats two null GUIDs as equal, so having no referrer on both
            // sides is not a change.
            IsReferrerChanged = !Equals(FindReferrerViewModel.SelectedItem?.User.Guid, oldValues.Referrer?.Guid);

            IsSelectedCampaignChanged = !Equals(SelectedCampaign, oldValues.ReferrerCampaignId);

            var limits = oldValues.Limits;

            MaxUsagesNumberViewModel.SetOldValue(limits.MaxUsageNumber);
            MaxUsagesNumberPerPlayerViewModel.SetOldValue(limits.MaxUsageNumberPerUser);

            MaxUsagePerPeriodLimitViewModel.SetOldValue(limits.MaxUsagePerPeriod);
            MaxUsagePerUserPerPeriodLimitViewModel.SetOldValue(limits.MaxUsagePerUserPerPeriod);

            ExpirationDateViewModel.SetOldValue(limits.ExpirationDate);

            MinDepositLimitViewModel.SetOldValue(limits.MinDepositAmount);

            PaymentSystemsLimitViewModel.SetOldValue(limits.AllowedPaymentSystem);

            FaceLimitViewModel.SetOldValue(limits.AllowedFaces);

            // When the older record has an old players filter, it is compared with the one OnLoad
            // kept. Otherwise the selected key is compared with the older record's filter id.
            if (limits.OldPlayersFilter != null)
            {
                IsPlayersFilterChanged = !Equals(oldPlayersFilter, limits.OldPlayersFilter);
            }
            else
            {
                IsPlayersFilterChanged = !Equals(PlayersFilterViewModel.SelectedKey, limits.PlayersFilterId);
            }

            // A null id list on either side counts as empty. Ids are turned into display names
            // through bean.PaymentSystems before being compared.
            var oldPaymentSystem = PaymentSystemsLimitViewModel.Value ?? new List<BLBaseGUID>();

            var newPaymentSystem = limits.AllowedPaymentSystem ?? new List<BLBaseGUID>();

            var oldPsNames = oldPaymentSystem.Select(id => bean.PaymentSystems[id]).ToList();
            var newPsNames = newPaymentSystem.Select(id => bean.PaymentSystems[id]).ToList();

            PaymentSystemChanges = new ObservableCollection<LimitItemViewModel>(GetChanges(newPsNames, oldPsNames));

            // Faces are compared as plain strings, again with null treated as empty.
            var oldFaces = FaceLimitViewModel.Value ?? new List<string>();

            var newFaces = limits.AllowedFaces ?? new List<string>();

            FacesChanges = new ObservableCollection<LimitItemViewModel>(GetChanges(newFaces, oldFaces));
        }

        /// <summary>
        /// The new values, each marked added when the old list lacks it, then the old values the new
        /// list dropped, marked removed.
        /// </summary>
        private static IEnumerable<LimitItemViewModel> GetChanges(IEnumerable<string> newValues, IEnumerable<string> oldValues)
        {
            // Membership is tested with Contains, so order is ignored. For example, new [A, B] and
            // old [B, C] give A marked added, B unmarked, and C marked removed.
            return newValues.Select(value => new LimitItemViewModel(value, false, !oldValues.Contains(value)))
                .Concat(oldValues.Where(value => !newValues.Contains(value)).Select(value => new LimitItemViewModel(value, true, false)));
        }

        /// <summary>
        /// Writes the edited values into bean.PromoCode in place and sends it through the service.
        /// When the code has no bonuses and refers no player, the user is asked first, and
        /// answering No returns before anything is changed.
        /// </summary>
        protected override async Task Save()
        {
            if (!BonusSettingsListViewModel.BonusList.Any() && !IsReferPlayer)
            {
                if (MessageHelper.ShowQuestionMessage("Code will not give any rewards for refer player.\nDo you want to create code anyway?")
                           == System.Windows.Forms.DialogResult.No)
                {
                    // The action has been cancelled by the user
                    return;
                }
            }

            BLPromoCode promoCode = bean.PromoCode;

            promoCode.Name = Name;
            // Alias settings are written only in Create and Clone modes; editing keeps the
            // existing alias configuration. The requested count is stored as the active alias
            // count.
            if (IsCreateMode)
            {
                promoCode.UseViaAlias = UseViaAlias;
                promoCode.ActiveAliases = UseViaAlias ? NumberOfAliases : 0;
                promoCode.AliasPrefix = UseViaAlias ? AliasPrefix : string.Empty;
            }

            // Only codes without aliases store a description and tile colour.
            if (!UseViaAlias)
            {
                promoCode.Descriptions = DescriptionViewModel.GetContent();
                promoCode.TileColor = TileColor;
            }

            var converter = new PromoUsageTypeEnumConverter(bean.TransactionPromoCodeType);
            // Usage types are converted back to ids with the same converter OnLoad used.
            promoCode.UsageTypes = SelectedUsageTypes.Select(converter.CreateId).ToList();

            promoCode.BonusesSettings = BonusSettingsListViewModel.GetBonusSettings();

            // The referrer comes from the finder's selected item when referring. A campaign is
            // stored only when the referrer is also an affiliate.
            promoCode.Referrer = IsReferPlayer ? FindReferrerViewModel.SelectedItem.User : null;
            promoCode.ReferrerCampaignId = IsReferPlayer && IsAffiliate ? SelectedCampaign : null;

            var limits = promoCode.Limits;

            // An unticked limit is saved as null, which clears it.
            limits.MaxUsageNumber = MaxUsagesNumberViewModel.IsChecked ? (long?) MaxUsagesNumberViewModel.Value : null;

            limits.MaxUsageNumberPerUser = MaxUsagesNumberPerPlayerViewModel.IsChecked
                ? (long?) MaxUsagesNumberPerPlayerViewModel.Value
                : null;

            limits.SetMaxUsagePerPeriod(MaxUsagePerPeriodLimitViewModel.GetValue());

            limits.SetMaxUsagePerUserPerPeriod(MaxUsagePerUserPerPeriodLimitViewModel.GetValue());

            limits.ExpirationDate = ExpirationDateViewModel.IsChecked ? (DateTime?) ExpirationDateViewModel.Value : null;

            limits.MinDepositAmount = MinDepositLimitViewModel.IsChecked ? MinDepositLimitViewModel.Value : null;

            limits.AllowedPaymentSystem = PaymentSystemsLimitViewModel.IsChecked ? PaymentSystemsLimitViewModel.Value : null;

            limits.AllowedFaces = FaceLimitViewModel.IsChecked ? FaceLimitViewModel.Value : null;

            // The selector's key is always written. The limits' OldPlayersFilter is not touched
            // here.
            limits.PlayersFilterId = PlayersFilterViewModel.SelectedKey;

            var statuses = bean.TransactionPromoCodeStatus;
            promoCode.Status = IsActiveStatus ? statuses.Active : statuses.Inactive;

            var response = await service.SavePromoCode(promoCode);

            // OnSave and PromoCodeSaved both receive IsLoaded, and the event fires whether or not
            // the save succeeded. Logic errors are shown after the event.
            OnSave(response.IsLoaded);

            var model = response.ChangedObjects.OfType<BLPromoCodeListItem>().FirstOrDefault();
            PromoCodeSaved?.Invoke(response.IsLoaded, model);

            if (response.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(response.LogicErrors);
            }
        }

        /// <summary>
        /// Returns errors for one property at a time. The alias count must be positive only while
        /// aliases are in use, at least one usage type must be chosen, and referring an affiliate
        /// needs at least one campaign.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(NumberOfAliases) && UseViaAlias && NumberOfAliases <= 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
            }

            if (propertyName == nameof(SelectedUsageTypes))
            {
                if (SelectedUsageTypes == null || !SelectedUsageTypes.Any())
                {
                    yield return new ValidationError("Please select at least one usage method", false);
                }
            }

            if (propertyName == nameof(SelectedCampaign) && IsReferPlayer && IsAffiliate)
            {
                if (Campaigns == null || !Campaigns.Any())
                {
                    yield return new ValidationError("No campaigns to refer players", false);
                }
            }
        }
    }
}
