/*
 * Read-only view model that shows one clan table's settings. The constructor stores the table id,
 * lookup data and service, builds the rake structure selector and two access rule selectors, and
 * marks them all read-only. Load then fetches the settings through the service and fills the
 * bindable properties. It resolves names through the lookup dictionaries and builds selector items
 * from the settings. Every property setter goes through SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.View;

internal class ClanTableSettingsViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
{
    #region Fields

    /// <summary>
    /// Identifies the table whose settings Load requests.
    /// </summary>
    private readonly BLBaseGUID tableId;
    /// <summary>
    /// Supplies the games, chat access names and initiator type names used by Load, plus the
    /// starting money format.
    /// </summary>
    private readonly ClanTableSettingsData data;
    private readonly ClanTableSettingsService service;

    #endregion

    #region Constructors

    public ClanTableSettingsViewModel(BLBaseGUID tableId, ClanTableSettingsData data, ClanTableSettingsService service)
    {
        this.tableId = tableId;
        this.data = data;
        this.service = service;

        // The starting format comes from the action's cash wallet format. Load replaces it with
        // the format for the high stake's pocket and wallet.
        this.MoneyFormat = data.MoneyFormat;

        var rakeStructureNavigationService = new RakeStructureSingleSelectionViewModel(service.RakeStructureNavigationService);

        // The take-seat and reconnection selectors are separate instances over the same navigation
        // service, both with AllowNullItem set. Load leaves them unfilled when the table has no
        // access rule.
        var allowNullTakeSeatViewModel =
            new AccessRuleSingleSelectionViewModel(service.AccessRuleNavigationService, null) { AllowNullItem = true };

        var allowNullReconnectViewModel = new AccessRuleSingleSelectionViewModel(service.AccessRuleNavigationService, null) { AllowNullItem = true };

        this.RakeStructureViewModel = rakeStructureNavigationService;
        this.TakeSeatViewModel = allowNullTakeSeatViewModel;
        this.ReconnectionViewModel = allowNullReconnectViewModel;

        // The view model and all three selectors are set read-only here, before any data arrives.
        this.IsReadOnly = true;
        this.RakeStructureViewModel.IsReadOnly = true;
        this.TakeSeatViewModel.IsReadOnly = true;
        this.ReconnectionViewModel.IsReadOnly = true;
    }

    #endregion

    #region Properties

    #region Settings fields

    private string clanName;

    public string ClanName
    {
        get => this.clanName;
        set => this.SetPropertyValue(ref this.clanName, value);
    }

    private string tableName;

    public string TableName
    {
        get => this.tableName;
        set => this.SetPropertyValue(ref this.tableName, value);
    }

    private string gameType;

    public string GameType
    {
        get => this.gameType;
        set => this.SetPropertyValue(ref this.gameType, value);
    }

    private int seats;

    public int Seats
    {
        get => this.seats;
        set => this.SetPropertyValue(ref this.seats, value);
    }

    private long actionTimeout;

    public long ActionTimeout
    {
        get => this.actionTimeout;
        set => this.SetPropertyValue(ref this.actionTimeout, value);
    }

    private long timeBank;

    public long TimeBank
    {
        get => this.timeBank;
        set => this.SetPropertyValue(ref this.timeBank, value);
    }

    private long additionalTimeBank;

    public long AdditionalTimeBank
    {
        get => this.additionalTimeBank;
        set => this.SetPropertyValue(ref this.additionalTimeBank, value);
    }

    private string currency;

    public string Currency
    {
        get => this.currency;
        set => this.SetPropertyValue(ref this.currency, value);
    }

    private IMoneyFormat moneyFormat;

    public IMoneyFormat MoneyFormat
    {
        get => this.moneyFormat;
        set => this.SetPropertyValue(ref this.moneyFormat, value);
    }

    private decimal lowStake;

    public decimal LowStake
    {
        get => this.lowStake;
        set => this.SetPropertyValue(ref this.lowStake, value);
    }

    private decimal highStake;

    public decimal HighStake
    {
        get => this.highStake;
        set => this.SetPropertyValue(ref this.highStake, value);
    }

    private int minBuyIn;

    public int MinBuyIn
    {
        get => this.minBuyIn;
        set => this.SetPropertyValue(ref this.minBuyIn, value);
    }

    private int maxBuyIn;

    public int MaxBuyIn
    {
        get => this.maxBuyIn;
        set => this.SetPropertyValue(ref this.maxBuyIn, value);
    }

    public RakeStructureSingleSelectionViewModel RakeStructureViewModel { get; }

    private bool isDisconnectProtected;

    public bool IsDisconnectProtected
    {
        get => this.isDisconnectProtected;
        set => this.SetPropertyValue(ref this.isDisconnectProtected, value);
    }

    private string chatAccess;

    public string ChatAccess
    {
        get => this.chatAccess;
        set => this.SetPropertyValue(ref this.chatAccess, value);
    }

    public AccessRuleSingleSelectionViewModel TakeSeatViewModel { get; }

    public AccessRuleSingleSelectionViewModel ReconnectionViewModel { get; }

    private string status;

    public string Status
    {
        get => this.status;
        set => this.SetPropertyValue(ref this.status, value);
    }

    private DateTime creationDate;

    public DateTime CreationDate
    {
        get => this.creationDate;
        set => this.SetPropertyValue(ref this.creationDate, value);
    }

    private string creatorType;

    public string CreatorType
    {
        get => this.creatorType;
        set => this.SetPropertyValue(ref this.creatorType, value);
    }

    private string creatorName;

    public string CreatorName
    {
        get => this.creatorName;
        set => this.SetPropertyValue(ref this.creatorName, value);
    }

    private DateTime expirationDate;

    public DateTime ExpirationDate
    {
        get => this.expirationDate;
        set => this.SetPropertyValue(ref this.expirationDate, value);
    }

    #endregion

    #endregion

    public async Task Load()
    {
        // On an unloaded result Load returns at once, and the properties keep the values they had
        // before the call.
        var getSettingsResult = await this.service.GetSettings(this.tableId);
        if (!getSettingsResult.IsLoaded)
        {
            return;
        }

        var settings = getSettingsResult.Value;

        this.ClanName = settings.ClanName;
        this.TableName = settings.Name;
        // The game is found by name, and the indexer throws if GameName is not a key in the games
        // dictionary. The game's caption gives the game type, and its wallet gives the currency
        // code.
        var game = this.data.Games[settings.GameName];
        this.GameType = game.Caption;
        this.Currency = this.service.GetWalletCurrencyCode(game.Wallet);
        this.Seats = settings.Seats;
        // The three time values are divided by 1000 in integer arithmetic, so the remainder is
        // dropped: 15500 becomes 15.
        this.ActionTimeout = settings.ActionTimeout / 1000;
        this.TimeBank = settings.InitialTimeBank / 1000;
        this.AdditionalTimeBank = settings.AdditionalTimeBank / 1000;
        // The format is chosen from the high stake's pocket and wallet only. It is applied to both
        // stake values, which are passed as raw decimals.
        this.MoneyFormat = this.service.SessionData.ServerFormatProvider.GetWalletFormat(settings.HighStake.Pocket, settings.HighStake.Wallet);
        this.LowStake = settings.LowStake.Value;
        this.HighStake = settings.HighStake.Value;
        this.MinBuyIn = settings.MinBuyIn;
        this.MaxBuyIn = settings.MaxBuyIn;

        // The rake structure selector gets a one-item list built from the stored id and name, and
        // that item is selected. No other structures are loaded.
        var rakeStructure = new GuidItemViewModel(settings.RakeStructureId, settings.RakeStructureName, true, true);

        this.RakeStructureViewModel.Items = new ObservableCollection<GuidItemViewModel> { rakeStructure };
        this.RakeStructureViewModel.SelectedItem = rakeStructure;

        this.IsDisconnectProtected = settings.DisconnectionProtection;
        // Chat accessibility is shown by name, looked up by its GUID. A missing key makes the
        // indexer throw.
        this.ChatAccess = this.data.ChatAccessNames[settings.ChatAccessibility];

        // With no access rule id, both selectors keep their initial empty state.
        if (settings.AccessRuleId != null)
        {
            var accessRule = new AccessRuleItemViewModel(settings.AccessRuleId, settings.AccessRuleName, false);

            // One collection instance is handed to both selectors, so the take-seat and
            // reconnection fields show the same rule from AccessRuleId.
            var items = new ObservableCollection<AccessRuleItemViewModel> { accessRule };

            this.TakeSeatViewModel.Items = items;
            this.TakeSeatViewModel.SelectedItem = accessRule;

            this.ReconnectionViewModel.Items = items;
            this.ReconnectionViewModel.SelectedItem = accessRule;
        }

        // Opened maps to the literal "Opened", and anything else maps to "Closed".
        this.Status = settings.Opened ? "Opened" : "Closed";
        this.CreationDate = settings.CreationDate;
        // Creator must be set here, since both its Type and Name are read. The type is resolved
        // through InitiatorTypeNames.
        this.CreatorType = this.data.InitiatorTypeNames[settings.Creator.Type];
        this.CreatorName = settings.Creator.Name;
        this.ExpirationDate = settings.ExpirationDate;
    }
}
