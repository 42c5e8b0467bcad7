/*
 * Sets up the shared save flow for balance adjustment dialogs. A service base turns an amount, a
 * wallet and a comment into a Money value and awaits the save task a derived class supplies. A
 * view model base validates the amount and hands it to that service. Entity variants fill the view
 * model from entity data the service captured when it was built. Load must run on the entity view
 * model before the dialog shows its balance, currency and mask, since those values are only copied
 * there. The save result's IsLoaded flag is what gets passed to OnSave.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

internal abstract class BaseAdjustmentService(IServer server)
{
    protected readonly IServer server = server;
    /// <summary>
    /// Session data is looked up once per server when the service is built, then reused for the
    /// format provider and the currency lookup.
    /// </summary>
    protected readonly BLSessionData sessionData = SessionDataCache.Instance[server];
    /// <summary>
    /// This must be set before the entity view model's Load runs, because Load reads its
    /// RegExpMask.
    /// </summary>
    protected ValidityData currencyMask;

    public IFormatProvider FormatProvider => sessionData.ServerFormatProvider;

    public ValidityData CurrencyMask => currencyMask;

    protected abstract Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment);

    /// <summary>
    /// Wraps the decimal in a Money bound to the given wallet and awaits the derived save task.
    /// Success is reported only through the result's IsLoaded flag.
    /// </summary>
    public async Task<bool> Save(decimal amount, BLBaseGUID walletId, string comment)
    {
        var result = await GetSaveTask(new Money(amount, walletId, false), comment);
        return result.IsLoaded;
    }
}

/// <summary>
/// Holds the editable amount and comment plus display data such as balance, currency and entity
/// name. It validates the amount and saves through the service passed to its constructor.
/// </summary>
internal abstract class BaseAdjustmentViewModel : AsyncSaveViewModel
{
    private readonly BaseAdjustmentService adjustmentService;
    private decimal amount;
    private string comment;
    private Money balance;
    private string currencyCode;
    public abstract string BalanceText { get; }
    public abstract string Caption { get; }
    public abstract string OperationCaption { get; }

    protected BaseAdjustmentViewModel(BaseAdjustmentService adjustmentService)
    {
        this.adjustmentService = adjustmentService;
    }

    public string EntityName
    {
        get;
        protected set;
    }

    public bool SingleUserVisible
    {
        get;
        protected set;
    }

    public string CurrencyMask
    {
        get;
        protected set;
    }

    public int EntitiesCount
    {
        get;
        protected set;
    }

    public string CurrencyCode
    {
        get => currencyCode;
        protected set
        {
            SetPropertyValue(ref currencyCode, value);
        }
    }

    /// <summary>
    /// Formats the stored Money with the server's format provider, which comes from the service.
    /// </summary>
    public string Balance => balance.ToString(GetFormatProvider());

    /// <summary>
    /// Balance has no setter, so this method raises the change notice for Balance itself after it
    /// replaces the stored value.
    /// </summary>
    protected void SetBalance(Money balance)
    {
        this.balance = balance;
        OnPropertyChanged(nameof(Balance));
    }

    protected Money GetBalance()
    {
        return balance;
    }

    protected IFormatProvider GetFormatProvider()
    {
        return adjustmentService.FormatProvider;
    }

    public decimal Amount
    {
        get => amount;
        set
        {
            SetPropertyValue(ref amount, value);
        }
    }

    public string Comment
    {
        get => comment;
        set
        {
            SetPropertyValue(ref comment, value);
        }
    }

    protected abstract BLBaseGUID GetSelectedWallet();

    public virtual string AmountCaption => "Amount:";
    public virtual string SaveButtonCaption => "Adjust";
    public virtual bool ShowComment => true;

    /// <summary>
    /// A zero amount gives a single error. Any non-zero value passes, whether positive or negative,
    /// and null is returned for it.
    /// </summary>
    protected virtual IEnumerable<ValidationError> ValidateAmount()
    {
        if (Amount == decimal.Zero)
        {
            return new List<ValidationError>
            {
                new(Resources.ERR_ADJUSTMENT_NULL, false)
            };
        }

        return null;
    }

    /// <summary>
    /// Only Amount is checked; every other property name returns null.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(Amount))
        {
            return ValidateAmount();

        }

        return null;
    }

    /// <summary>
    /// The wallet comes from the derived GetSelectedWallet, and the service's boolean outcome goes
    /// straight to OnSave.
    /// </summary>
    protected override async Task Save()
    {
        OnSave(await adjustmentService.Save(Amount, GetSelectedWallet(), Comment));
    }
}

/// <summary>
/// Captures the entity's id, name, face and balance when it is built. It looks up the currency code
/// of the balance's wallet once, through the session data.
/// </summary>
internal abstract class BaseEntityAdjustmentService : BaseAdjustmentService
{
    private readonly FeatureManager featureManager;
    protected readonly BLBaseGUID entityId;

    protected BaseEntityAdjustmentService(
        BLBaseGUID entityId,
        string entityName,
        string face,
        Money balance,
        IServer server) : base(server)
    {
        Face = face;
        Balance = balance;
        EntityName = entityName;
        this.entityId = entityId;
        featureManager = FeatureManager.Instance;
        CurrencyCode = sessionData.GetWalletCurrencyCode(balance.Wallet);
    }

    public string EntityName { get; }
    /// <summary>
    /// The feature check runs on each read, so Load copies whatever it returns at that moment.
    /// </summary>
    public bool FaceVisible => featureManager.HasFeature(new Feature(FeatureKeys.DANISH_SLOT), server, null);
    public string Face { get; }
    public Money Balance { get; }

    public string CurrencyCode { get; }
}

internal abstract class BaseEntityAdjustmentViewModel(BaseEntityAdjustmentService entityAdjustmentService) : BaseAdjustmentViewModel(entityAdjustmentService), ILoadViewModel
{
    /// <summary>
    /// Copies the service's values into notifying properties. SingleUserVisible is always true for
    /// a single entity.
    /// </summary>
    public void Load()
    {
        EntityName = entityAdjustmentService.EntityName;
        FaceVisible = entityAdjustmentService.FaceVisible;
        SingleUserVisible = true;
        Face = entityAdjustmentService.Face;
        SetBalance(entityAdjustmentService.Balance);
        CurrencyCode = entityAdjustmentService.CurrencyCode;
        CurrencyMask = entityAdjustmentService.CurrencyMask.RegExpMask;
    }

    private bool faceVisible;
    public bool FaceVisible
    {
        get => faceVisible;
        private set
        {
            SetPropertyValue(ref faceVisible, value);
        }
    }

    private string face;
    public string Face
    {
        get => face;
        private set
        {
            SetPropertyValue(ref face, value);
        }
    }

    /// <summary>
    /// Adjustments always go to the wallet of the balance the service captured.
    /// </summary>
    protected override BLBaseGUID GetSelectedWallet()
    {
        return entityAdjustmentService.Balance.Wallet;
    }
}
