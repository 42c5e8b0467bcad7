/*
 * Edits the deposit page settings of several faces in one window. Load fetches the settings from
 * the repository, wraps each face in a FaceDepositPageSettingsViewModel and selects the requested
 * face. Each face holds a ChargeAmountViewModel with its preset amount rows. While the window is
 * open it is registered with ReloadNotifyManager, which pushes changed payment system rows into
 * every face. Save asks each face to write its edits back into its settings object and passes them
 * to the repository. Close unregisters the window from the notifier.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Newtonsoft.Json;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View
{
    internal partial class DepositPageSettingsWindow : BaseWindow
    {
        public DepositPageSettingsWindow(DepositPageSettingsViewModel depositPageSettingsViewModel)
            : base(depositPageSettingsViewModel)
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Window-level view model that loads, refreshes and saves all faces together.
    /// </summary>
    internal class DepositPageSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel, IViewer
    {
        private readonly SessionContext context;
        private readonly DepositPageSettingsRepository repository;
        private readonly PaymentSystemSettingsService paymentSystemSettingsService;
        /// <summary>
        /// Face to preselect after loading. When no loaded face matches it, the first face is used.
        /// </summary>
        private readonly string selectedFace;

        private ObservableCollection<FaceDepositPageSettingsViewModel> faceViewModels;

        public DepositPageSettingsViewModel(SessionContext context, DepositPageSettingsRepository repository, PaymentSystemSettingsService paymentSystemSettingsService, string selectedFace)
        {
            this.context = context;
            this.repository = repository;
            this.paymentSystemSettingsService = paymentSystemSettingsService;
            this.selectedFace = selectedFace;
            // The list starts with a placeholder face so bindings have an item before Load
            // replaces the list.
            FaceViewModels = new ObservableCollection<FaceDepositPageSettingsViewModel> { new FaceDepositPageSettingsViewModel() };
            OpenDocCommand = new DelegateCommand(OpenDoc);
        }

        public ObservableCollection<FaceDepositPageSettingsViewModel> FaceViewModels
        {
            get => faceViewModels;
            private set => SetPropertyValue(ref faceViewModels, value);
        }

        private FaceDepositPageSettingsViewModel selectedFaceViewModel;

        public FaceDepositPageSettingsViewModel SelectedFaceViewModel
        {
            get => selectedFaceViewModel;
            set => SetPropertyValue(ref selectedFaceViewModel, value);
        }

        public ICommand OpenDocCommand { get; }

        public async Task Load()
        {
            // Registration happens before the fetch, so notifications can arrive during loading.
            // Refresh ignores them until IsLoading is cleared.
            ReloadNotifyManager.Instance.Register(this);

            IsLoading = true;

            var callResult = await repository.GetSettings();

            if (!callResult.IsLoaded)
            {
                // A failed fetch closes the window, and Close also unregisters it from the
                // notifier.
                Close();
                return;
            }

            IEnumerable<FaceDepositPageSettingsViewModel> viewModels = callResult.Value.Select(settings => new FaceDepositPageSettingsViewModel(settings, paymentSystemSettingsService, context));

            FaceViewModels = new ObservableCollection<FaceDepositPageSettingsViewModel>(viewModels);

            // Falls back to the first face, so an empty result from the repository makes First
            // throw.
            SelectedFaceViewModel = FaceViewModels.FirstOrDefault(vm => vm.Face == selectedFace) ?? FaceViewModels.First();

            IsLoading = false;
        }

        /// <summary>
        /// Names the row type this viewer handles, and Refresh below keeps only rows of that type.
        /// </summary>
        public Type TypeObject => typeof(BLPaymentSystemSettingsRow);

        /// <summary>
        /// Filters and copies the rows on the calling thread, then applies them synchronously on
        /// the UI dispatcher. The second argument is ignored, and nothing runs when Dispatcher is
        /// null.
        /// </summary>
        public void Refresh(IReadOnlyList<BLBase> objects, IReadOnlyList<object> _)
        {
            var reports = objects.OfType<BLPaymentSystemSettingsRow>().ToList();
            Application.Current.Dispatcher?.Invoke(() => Refresh(reports));
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Runs on the UI thread and lets every face update its payment methods from the rows.
        /// </summary>
        private void Refresh(IReadOnlyCollection<BLPaymentSystemSettingsRow> reports)
        {
            // While loading, the list holds only the placeholder, which has no payment methods.
            if (IsLoading)
            {
                return;
            }

            foreach (FaceDepositPageSettingsViewModel vm in FaceViewModels)
            {
                vm.UpdatePaymentMethod(reports);
            }
        }

        protected override async Task Save()
        {
            // Lazy selection: each face writes its edits into its settings object only when
            // SetSettings enumerates this sequence.
            IEnumerable<DepositPageSettings> settings = FaceViewModels.Select(vm => vm.GetDepositPageSettings());
            OnSave(await repository.SetSettings(settings));
        }

        /// <summary>
        /// Opens a documentation page located from the session's base documentation URL.
        /// </summary>
        private void OpenDoc() => WebDocPages.DOCS_URL_TBD_LINK_153738_3.Open(context.WebDocPageUrl);

        protected override void Close()
        {
            // Unregisters first so the notifier stops calling Refresh once the window is closing.
            ReloadNotifyManager.Instance.Unregister(this);
            base.Close();
        }
    }

    /// <summary>
    /// Edits a ChargeAmount in one of two modes. With exactly one default amount, the amount is
    /// typed inline. Otherwise the amounts are shown as text and edited in the
    /// DefaultDepositAmountsWindow dialog.
    /// </summary>
    internal class ChargeAmountViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// The same object is mutated in place by GetChargeAmount and EditDefaultAmounts.
        /// </summary>
        private readonly ChargeAmount chargeAmount;
        private readonly SessionContext context;

        private bool isDefaultAmountEnabled;
        private decimal defaultAmount;
        private string currencyCode;
        private string defaultAmountsText;
        private string defaultAmountsTooltip;
        private bool isPresetsEnabled;

        public ChargeAmountViewModel(ChargeAmount chargeAmount, SessionContext context)
        {
            this.chargeAmount = chargeAmount;
            this.context = context;

            IsDefaultAmountEnabled = chargeAmount.IsDefaultAmountsEnabled;

            // The mode is fixed at construction. Zero default amounts also selects the
            // multi-currency mode, which then shows empty text.
            IsSingleCurrency = chargeAmount.DefaultAmounts.Count == 1;
            if (IsSingleCurrency)
            {
                var defaultAmount = chargeAmount.DefaultAmounts.Single();
                DefaultAmount = defaultAmount.Value;
                CurrencyCode = (string)defaultAmount.CurrencyCode;
            }
            else
            {
                SetDefaultAmountsText(chargeAmount.DefaultAmounts);
                // The command exists only in multi-currency mode and stays null otherwise.
                EditDefaultAmountsCommand = new DelegateCommand(EditDefaultAmounts);
            }

            IsPresetsEnabled = chargeAmount.IsPresetsEnabled;

            PresetViewModelList = CreatePresetAmountsViewModel(chargeAmount.PresetAmounts);
        }

        public bool IsSingleCurrency { get; }

        public bool IsDefaultAmountEnabled
        {
            get => isDefaultAmountEnabled;
            set
            {
                if (SetPropertyValue(ref isDefaultAmountEnabled, value))
                {
                    // DefaultAmount's rule depends on this flag. With an amount of 0, enabling the
                    // flag raises the error and disabling it clears the error.
                    Validate(nameof(DefaultAmount));
                }
            }
        }

        // for single currency
        public decimal DefaultAmount
        {
            get => defaultAmount;
            set => SetPropertyValue(ref defaultAmount, value);
        }

        public string CurrencyCode
        {
            get => currencyCode;
            private set => SetPropertyValue(ref currencyCode, value);
        }

        // for multiple currencies
        public string DefaultAmountsText
        {
            get => defaultAmountsText;
            private set => SetPropertyValue(ref defaultAmountsText, value);
        }

        // for multiple currencies
        public string DefaultAmountsTooltip
        {
            get => defaultAmountsTooltip;
            private set => SetPropertyValue(ref defaultAmountsTooltip, value);
        }

        public ICommand EditDefaultAmountsCommand { get; }

        public bool IsPresetsEnabled
        {
            get => isPresetsEnabled;
            set => SetPropertyValue(ref isPresetsEnabled, value);
        }

        public ObservableCollection<PresetAmountsViewModel> PresetViewModelList { get; }


        /// <summary>
        /// Writes the view state back into the loaded ChargeAmount. In multi-currency mode the
        /// defaults were already stored by EditDefaultAmounts, so they are left alone here.
        /// </summary>
        public ChargeAmount GetChargeAmount()
        {
            chargeAmount.IsDefaultAmountsEnabled = IsDefaultAmountEnabled;
            if (IsSingleCurrency)
            {
                // The single amount is saved in the currency it was loaded with.
                var defaultAmount = new CurrencyMoney(DefaultAmount, chargeAmount.DefaultAmounts.Single().CurrencyCode);
                chargeAmount.SetDefaultAmounts(new[] {defaultAmount});
            }

            chargeAmount.IsPresetsEnabled = IsPresetsEnabled;
            // GetAmountList uses decimal.Parse, so preset text that fails validation throws at
            // this point.
            var amounts = PresetViewModelList.ToDictionary(vm => vm.CurrencyCode, vm => vm.GetAmountList());
            chargeAmount.SetPresetAmounts(amounts);

            return chargeAmount;
        }

        /// <summary>
        /// Builds the comma-joined inline text from the argument. The tooltip is built from
        /// chargeAmount.DefaultAmounts, so callers store the new amounts before calling this.
        /// </summary>
        private void SetDefaultAmountsText(IEnumerable<CurrencyMoney> defaultAmounts)
        {
            var defaultAmountsStrings = defaultAmounts
                .Select(amount => amount.ToString(context.ServerFormatProvider));
            DefaultAmountsText = string.Join(", ", defaultAmountsStrings);

            DefaultAmountsTooltip = string.Join("\r\n", chargeAmount.DefaultAmounts.Select(FormatTooltip));
        }

        /// <summary>
        /// Produces one tooltip line, made of the amount formatted with the server format provider,
        /// a space, then the currency code.
        /// </summary>
        private string FormatTooltip(CurrencyMoney amount)
        {
            string value = amount.ToString(context.ServerFormatProvider);
            var currencyCode = (string)amount.CurrencyCode;
            return $"{value} {currencyCode}";
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only exactly zero is flagged, and only in single-currency mode with defaults
            // enabled. A negative amount passes this check.
            if (propertyName is nameof(DefaultAmount) && IsDefaultAmountEnabled && IsSingleCurrency && DefaultAmount == 0m)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
            }
        }


        /// <summary>
        /// Opens the dialog modally. A false or null result leaves everything unchanged.
        /// </summary>
        private void EditDefaultAmounts()
        {
            var viewModel = new DefaultDepositAmountsViewModel(chargeAmount.DefaultAmounts, context);
            var defaultAmountsWindow = new DefaultDepositAmountsWindow(viewModel);
            if (defaultAmountsWindow.ShowDialog() != true)
            {
                return;
            }

            // Materialized once, because GetAmounts is lazy and its result is used twice below.
            var defaultAmounts = viewModel.GetAmounts().ToList();

            // Stored before SetDefaultAmountsText, because the tooltip reads
            // chargeAmount.DefaultAmounts.
            chargeAmount.SetDefaultAmounts(defaultAmounts);
            SetDefaultAmountsText(defaultAmounts);
        }

        /// <summary>
        /// Creates one editable row per currency key, keeping that currency's list of preset
        /// amounts.
        /// </summary>
        private static ObservableCollection<PresetAmountsViewModel> CreatePresetAmountsViewModel(IReadOnlyDictionary<CurrencyCode, List<decimal>> presets)
            => new(presets.Select(preset => new PresetAmountsViewModel(preset.Key, preset.Value)));
    }

    /// <summary>
    /// Edits one currency's preset amounts as comma-separated text.
    /// </summary>
    internal class PresetAmountsViewModel : BaseValidateViewModel
    {
        public PresetAmountsViewModel(CurrencyCode currencyCode, IEnumerable<decimal> amounts)
        {
            CurrencyCode = currencyCode;
            // Amounts are shown with no decimal places, so [10, 25, 50] becomes "10, 25, 50" and
            // fractions appear rounded.
            Amounts = string.Join(", ", amounts.Select(number => number.ToString("0")));
        }

        public CurrencyCode CurrencyCode { get; }

        private string amounts;

        public string Amounts
        {
            get => amounts;
            set => SetPropertyValue(ref amounts, value);
        }

        public List<decimal> GetAmountList()
        {
            return ParseAmounts();
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName is nameof(Amounts) && (string.IsNullOrEmpty(Amounts) || !TryParseAmounts()))
            {
                yield return new ValidationError("Use whole amounts without cents separated by commas", false);
            }
        }


        private bool TryParseAmounts()
        {
            // Each comma-separated piece must parse with the current culture. Surrounding spaces
            // are allowed, so "10, 25" passes, but "10," fails on its empty last piece.
            return amounts.Split(',').All(amount => decimal.TryParse(amount, out _));
        }

        private List<decimal> ParseAmounts()
        {
            // Same split as TryParseAmounts, but a bad piece throws FormatException.
            return amounts.Split(',').Select(decimal.Parse).ToList();
        }
    }
}
