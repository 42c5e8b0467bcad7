/*
 * Backs the manual deposit dialog for a player or an agent. Load fetches payment systems, the
 * user's wallets and exchange rates in parallel, then selects the first payment system and the
 * preferred wallet. Choosing a payment system runs OnPaymentSystemIdChanged, which loads that
 * system's currencies and, if its payment means type is supported, the user's payment means, then
 * picks a default currency. Any change of Amount, CurrencyCode or TopUpWalletId recomputes
 * TopUpAmount through the loaded exchange rates, but only once IsLoading is false, so Load must
 * finish first. Save passes every selection to the repository's MakeDeposit.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits.View;

internal class ManualDepositViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
{
    /// <summary>
    /// Player and agent deposits share one private constructor; the repository type passed in is
    /// what differs between the two factories.
    /// </summary>
    public static ManualDepositViewModel ForPlayer(BLPlayer player, PlayerDepositRepository repository, SessionContext context, PaymentMeansNavigationService paymentMeansService)
    {
        return new ManualDepositViewModel(player, repository, context, paymentMeansService);
    }

    public static ManualDepositViewModel ForAgent(BLUser agent, AgentDepositRepository repository, SessionContext context, PaymentMeansNavigationService paymentMeansService)
    {
        return new ManualDepositViewModel(agent, repository, context, paymentMeansService);
    }

    // Designer constructor
    public ManualDepositViewModel()
    {
        UserType = "Player";
        IsPlayer = true;
        UserLogin = "login";
        UserFullName = "Full Name";
        PlayerStatus = new PlayerStatusInfo(true, Common.PlayerStatus.Locked, "Locked", null);
    }

    private ManualDepositViewModel(BLUser user, DepositRepository repository, SessionContext context, PaymentMeansNavigationService paymentMeansService)
    {
        this.user = user;
        this.repository = repository;
        this.context = context;

        // UserType holds the display text from the user type dictionary, not the raw type value.
        UserType = context.Dictionaries.GetDictionary("DYID_USER_TYPE")[user.UserType];
        IsPlayer = user.IsPlayer;
        UserLogin = user.Name;
        UserFullName = user.FullName;

        PaymentSystemIdChangedCommand = new AsyncCommand(OnPaymentSystemIdChanged);

        PaymentMeansViewModel = new PaymentMeanSelectionViewModel(paymentMeansService);

        // Only players get a status; for agents PlayerStatus stays null.
        if (user is BLPlayer player)
        {
            PlayerStatus = new PlayerStatusInfo(player.Status, player.ReactivateDate, player.Trusted, context.Constants, context.Dictionaries);
        }
    }

    public string UserType { get; }
    
    public PlayerStatusInfo PlayerStatus { get; }

    public bool IsPlayer { get; }

    public string UserLogin { get; }

    public string UserFullName { get; }

    public ObservableCollection<GuidItemViewModel> PaymentSystemList
    {
        get => paymentSystemList;
        set => SetPropertyValue(ref paymentSystemList, value);
    }

    public BLBaseGUID PaymentSystemId
    {
        get => paymentSystemId;
        set => SetPropertyValue(ref paymentSystemId, value);
    }

    /// <summary>
    /// Runs OnPaymentSystemIdChanged; setting PaymentSystemId alone, as Load does, does not invoke
    /// it.
    /// </summary>
    public AsyncCommand PaymentSystemIdChangedCommand { get; }

    public bool HasPaymentMeans
    {
        get => hasPaymentMeans;
        set => SetPropertyValue(ref hasPaymentMeans, value);
    }

    public string PaymentMeansName
    {
        get => paymentMeansName;
        set => SetPropertyValue(ref paymentMeansName, value);
    }

    public PaymentMeanSelectionViewModel PaymentMeansViewModel { get; }

    public decimal Amount
    {
        get => amount;
        set
        {
            // Recompute only when SetPropertyValue reports a change; CurrencyCode and
            // TopUpWalletId follow the same pattern.
            if (SetPropertyValue(ref amount, value))
            {
                TopUpAmount = GetTopUpAmount();
            }
        }
    }

    public ObservableCollection<CurrencyCode> CurrencyCodeList
    {
        get => currencyCodeList;
        set => SetPropertyValue(ref currencyCodeList, value);
    }

    public CurrencyCode CurrencyCode
    {
        get => currencyCode;
        set
        {
            if (SetPropertyValue(ref currencyCode, value))
            {
                TopUpAmount = GetTopUpAmount();
            }
        }
    }

    public decimal TopUpAmount
    {
        get => topUpAmount;
        set => SetPropertyValue(ref topUpAmount, value);
    }

    public IMoneyFormat TopUpFormat
    {
        get => topUpFormat;
        private set => SetPropertyValue(ref topUpFormat, value);
    }

    public ObservableCollection<GuidItemViewModel> TopUpWalletList
    {
        get => topUpWalletList;
        set => SetPropertyValue(ref topUpWalletList, value);
    }

    public BLBaseGUID TopUpWalletId
    {
        get => topUpWalletId;
        set
        {
            if (SetPropertyValue(ref topUpWalletId, value))
            {
                TopUpAmount = GetTopUpAmount();
                // The top-up amount is shown in the money format of the chosen wallet's cash
                // pocket.
                TopUpFormat = (IMoneyFormat)context.ServerFormatProvider.GetWalletFormat(PocketType.Cash, value);
            }
        }
    }

    public string ReferenceNumber
    {
        get => referenceNumber;
        set => SetPropertyValue(ref referenceNumber, value);
    }

    public string Note
    {
        get => note;
        set => SetPropertyValue(ref note, value);
    }

    private BLSessionData SessionData => context.SessionData;

    public async Task Load()
    {
        // While IsLoading is true, GetTopUpAmount returns zero instead of reading exchangeRates,
        // which stays null until the end of this method even though the TopUpWalletId setter below
        // fires.
        IsLoading = true;

        Task<ListCallResult<BLBaseGUID>> paymentSystemsTask = repository.GetPaymentSystems(user.Guid);
        Task<CallResult<BLUserWallets>> userWalletsTask = repository.GetUserWallets(user.Guid);
        Task<ListCallResult<BLCurrencyExchangeRate>> currencyExchangeRatesTask = repository.GetCurrencyExchangeRates();

        // The three requests run concurrently; if any fails, an error is shown and the dialog
        // closes with no lists set.
        await Task.WhenAll(paymentSystemsTask, userWalletsTask, currencyExchangeRatesTask);

        if (!paymentSystemsTask.Result.IsLoaded || !userWalletsTask.Result.IsLoaded || !currencyExchangeRatesTask.Result.IsLoaded)
        {
            MessageHelper.ShowErrorMessage("Can't load data");
            Close();
            return;
        }

        // Names come from the session's payment system cache; ToDictionary throws if the same id
        // comes back twice.
        IDictionary<BLBaseGUID, string> paymentSystemIdDictionary = paymentSystemsTask.Result.Value.ToDictionary(id => id, id => SessionData.PaymentSystems[id].Name);

        PaymentSystemList = ComboUtils.GetGuidItemViewModels(paymentSystemIdDictionary);
        // First throws when the user has no payment systems, so at least one is required.
        PaymentSystemId = PaymentSystemList.First().Key;

        BLUserWallets userWallets = userWalletsTask.Result.Value;
        IDictionary<BLBaseGUID, string> topUpWalletIdDictionary = userWallets.Wallets.Select(walletId => SessionData.GetWalletType(walletId))
            .ToDictionary(wallet => wallet.Guid, wallet => wallet.Name);
        
        TopUpWalletList = ComboUtils.GetGuidItemViewModels(topUpWalletIdDictionary);
        // The preferred wallet is selected by default and also supplies the first-choice currency
        // for GetDefaultCurrency.
        TopUpWalletId = userWallets.PreferredWallet;
        preferredCurrencyCode = SessionData.GetWalletType(userWallets.PreferredWallet).CurrencyCode;

        // Rates are keyed by currency code for lookup in GetTopUpAmount; a duplicate code would
        // make ToDictionary throw.
        exchangeRates = currencyExchangeRatesTask.Result.Value.ToDictionary(rate => rate.CurrencyCode);

        IsLoading = false;
    }

    private async Task OnPaymentSystemIdChanged()
    {
        IsLoading = true;

        ListCallResult<CurrencyCode> currenciesResult = await repository.GetPaymentSystemCurrencies(PaymentSystemId);

        if (!currenciesResult.IsLoaded)
        {
            MessageHelper.ShowErrorMessage("Can't load payment system currencies");
            Close();
            return;
        }

        // The means type may be null, in which case payment means selection is turned off.
        BLBaseGUID paymenentMeanType = SessionData.PaymentSystems[PaymentSystemId].PaymentMeansType;

        // Set before the support check so create, edit and view in the selection view model always
        // use the current type.
        PaymentMeansViewModel.PaymentMeanTypeId = paymenentMeanType;
        GUIDDictionary paymentMeansTypes = context.Dictionaries.GetDictionary("DYID_SUPPORTED_PAYMENT_MEANS_TYPE");

        // Means are offered only for a non-null type listed in the supported payment means
        // dictionary.
        HasPaymentMeans = paymenentMeanType != null && paymentMeansTypes.ContainsKey(paymenentMeanType);

        if (HasPaymentMeans)
        {
            PaymentMeansName = paymentMeansTypes[paymenentMeanType];

            ListCallResult<BLPaymentMeansSelectItem> paymentMeansResult = await repository.GetUserPaymentMeans(user.Guid, paymenentMeanType);

            if (!paymentMeansResult.IsLoaded)
            {
                MessageHelper.ShowErrorMessage("Can't load user payment means");
                Close();
                return;
            }

            // Each payment mean is shown by its number.
            IDictionary<BLBaseGUID, string> paymentMeansDictionary = paymentMeansResult.Value.ToDictionary(mean => mean.Key, mean => mean.Number);

            PaymentMeansViewModel.Items = ComboUtils.GetGuidItemViewModels(paymentMeansDictionary);
        }

        CurrencyCodeList = new ObservableCollection<CurrencyCode>(currenciesResult.Value);
        // Set last, once the payment system data is in place.
        CurrencyCode = GetDefaultCurrency(CurrencyCodeList);

        // Cleared before recomputing because the CurrencyCode setter above ran while IsLoading was
        // still true and left TopUpAmount at zero.
        IsLoading = false;
        TopUpAmount = GetTopUpAmount();
    }

    /// <summary>
    /// Picks the first currency the payment system accepts from: the preferred wallet's currency,
    /// the default wallet currency of the user's face, the options default, else the first listed.
    /// For example, preferred EUR not offered but the face wallet's USD offered gives USD. An empty
    /// list makes First throw.
    /// </summary>
    private CurrencyCode GetDefaultCurrency(ICollection<CurrencyCode> currencyCodes)
    {
        if (currencyCodes.Contains(preferredCurrencyCode))
        {
            return preferredCurrencyCode;
        }
        
        CurrencyCode faceCurrencyCode = GetFaceCurrencyId(user.Face);

        if (currencyCodes.Contains(faceCurrencyCode))
        {
            return faceCurrencyCode;
        }

        CurrencyCode optionsDefault = SessionData.Options.DefaultCurrencyCode;

        if (currencyCodes.Contains(optionsDefault))
        {
            return optionsDefault;
        }

        return currencyCodes.First();
    }

    /// <summary>
    /// Maps a face to the currency of its default wallet, returning CurrencyCode.Empty when there
    /// is no face or the face has no default wallet; a non-empty face must exist in
    /// FacesDictionary.
    /// </summary>
    private CurrencyCode GetFaceCurrencyId(string face)
    {
        if (string.IsNullOrEmpty(face))
        {
            return CurrencyCode.Empty;
        }

        BLBaseGUID defaultWalletId = SessionData.FacesDictionary[face].DefaultFaceWallet;

        return defaultWalletId == null ? CurrencyCode.Empty : SessionData.GetWalletType(defaultWalletId).CurrencyCode;
    }

    /// <summary>
    /// Converts Amount from the deposit currency into the wallet's currency: the source's buy rate
    /// (or plain rate without buy/sell factors) divided by the target's sell rate, then cut to two
    /// decimals by NumericUtils. For example, 100 at buy rate 1.1 into a wallet with sell rate 0.9
    /// gives 122.222… and so 122.22. Matching currencies return Amount unchanged.
    /// </summary>
    private decimal GetTopUpAmount()
    {
        // Zero while loading, since exchangeRates and the selected wallet may not be set yet.
        if (IsLoading)
        {
            return decimal.Zero ;
        }

        BLWalletType toWalletType = SessionData.GetWalletType(TopUpWalletId);

        if (CurrencyCode == toWalletType.CurrencyCode)
        {
            return Amount;
        }

        // Both currencies need an entry in exchangeRates; the dictionary indexer throws otherwise.
        BLCurrencyExchangeRate fromExchangeRate = exchangeRates[CurrencyCode];
        decimal fromRate = fromExchangeRate.HasBuyAndSellFactors ? fromExchangeRate.BuyRate : fromExchangeRate.Rate;

        BLCurrencyExchangeRate toExchangeRate = exchangeRates[toWalletType.CurrencyCode];
        decimal toRate = toExchangeRate.HasBuyAndSellFactors ? toExchangeRate.SellRate : toExchangeRate.Rate;

        return NumericUtils.TruncateTo2DecimalPlaces(Amount * fromRate / toRate);
    }

    /// <summary>
    /// The Amount rule rejects only exactly zero; the TopUpAmount rule rejects zero and negatives,
    /// including the zero produced while loading.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(Amount) && Amount == decimal.Zero)
        {
            yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
        }

        if (propertyName == nameof(TopUpAmount) && TopUpAmount <= decimal.Zero)
        {
            yield return new ValidationError("Top-up amount must be greater than 0");
        }
    }

    protected override async Task Save()
    {
        // OnSave receives the repository's result for the deposit built from all current
        // selections.
        OnSave(await repository.MakeDeposit(user.Guid, PaymentSystemId, PaymentMeansViewModel.SelectedKey, Amount, CurrencyCode, TopUpWalletId, ReferenceNumber, Note));
    }

    private readonly BLUser user;
    private readonly DepositRepository repository;
    private readonly SessionContext context;

    /// <summary>
    /// Null until the end of Load, which is why GetTopUpAmount checks IsLoading.
    /// </summary>
    private IReadOnlyDictionary<CurrencyCode, BLCurrencyExchangeRate> exchangeRates;

    // public properties

    // - payment systems
    private ObservableCollection<GuidItemViewModel> paymentSystemList;
    private BLBaseGUID paymentSystemId;

    // - payment means
    private bool hasPaymentMeans;
    private string paymentMeansName;

    // - top-up wallets
    private ObservableCollection<GuidItemViewModel> topUpWalletList;
    private BLBaseGUID topUpWalletId;
    /// <summary>
    /// Currency of the user's preferred wallet, set in Load and tried first by GetDefaultCurrency.
    /// </summary>
    private CurrencyCode preferredCurrencyCode;

    // - amounts
    private ObservableCollection<CurrencyCode> currencyCodeList;
    private CurrencyCode currencyCode;
    private decimal amount;
    private decimal topUpAmount;
    private IMoneyFormat topUpFormat;

    // - others
    private string referenceNumber;
    private string note;
}
