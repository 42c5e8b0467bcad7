/*
 * Extends the casino-game editor with a bet amount entered as MoneyValue in a wallet chosen from
 * Wallets, plus MinBet, the minimum bet for the internal wallet. Init builds the wallet list from
 * the session's general wallet types, labels each wallet by its currency code, and selects the
 * default wallet. Each change of SelectedWallet recomputes IsCurrencyCodeWallet, which decides on
 * save whether MinBet is kept. Derived view models combine MoneyValue and SelectedWallet into
 * their mission's amount.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;



internal abstract class MinBetCasinoGameMissionDetailsViewModel<TMission> : CasinoGamesMissionDetailsViewModel<TMission> where TMission : MinBetCasinoGamesMission
{
    /// <summary>
    /// Source of the wallet types and currency codes. The SelectedWallet setter and Init both query
    /// it.
    /// </summary>
    private readonly BLSessionData sessionData;
    private decimal moneyValue;
    private BLBaseGUID selectedWallet;
    private decimal minBet;
    private ObservableCollection<GuidItemViewModel> wallets;
    private bool isCurrencyCodeWallet;

    protected MinBetCasinoGameMissionDetailsViewModel(
        MinDepositLimitViewModel minDepositLimitViewModel,
        AccessRuleSingleSelectionViewModel gamesFilterViewModel,
        BLSessionData sessionData
        ) : base(minDepositLimitViewModel, gamesFilterViewModel)
    {
        this.sessionData = sessionData;
    }

    public decimal MoneyValue {
        get => moneyValue;
        set => this.SetPropertyValue(ref moneyValue, value);
    }

    public ObservableCollection<GuidItemViewModel> Wallets {
        get => wallets;
        private set => this.SetPropertyValue( ref wallets,  value);
    }


    /// <summary>
    /// The wallet-type lookup runs only when SetPropertyValue reports a change, so reassigning the
    /// same wallet does no lookup. The id must be among the general wallet types returned by the
    /// session.
    /// </summary>
    public BLBaseGUID SelectedWallet
    {
        get => selectedWallet;
        set
        { 
            if(this.SetPropertyValue(ref selectedWallet, value)) 
            {
                var walletTypeInfo = sessionData.GetWalletTypes (WalletAttributes.General)[selectedWallet];
                IsCurrencyCodeWallet = walletTypeInfo.WalletAttribute.HasFlag (WalletAttribute.CurrencyCode);
            }
        }
    }

    public decimal MinBet
    {
        get => minBet;
        set
        {
            this.SetPropertyValue(ref minBet, value);
        }
    }

    public  bool IsCurrencyCodeWallet {
        get => isCurrencyCodeWallet;
        private set => this.SetPropertyValue(ref isCurrencyCodeWallet, value);
    }

    /// <summary>
    /// The base Init runs first. The dictionary maps each general wallet id to its currency code
    /// for the combo items. Assigning the default wallet last triggers the IsCurrencyCodeWallet
    /// update.
    /// </summary>
    public override void Init( MissionBasedContestBean bean )
    {
        base.Init( bean );
        IReadOnlyDictionary<BLBaseGUID, string> walletNames = sessionData.GetWalletTypes (WalletAttributes.General).Keys.ToDictionary( walletId => walletId, walletId => sessionData.GetWalletCurrencyCode (walletId));
        Wallets = ComboUtils.GetGuidItemViewModels(walletNames);
        SelectedWallet = sessionData.Options.DefaultWalletId;
    }

    /// <summary>
    /// A missing internal-wallet minimum bet is shown as 0.
    /// </summary>
    protected override void SetMission( TMission mission )
    {
        base.SetMission( mission );
        MinBet = mission.MinBetPerRoundForInternalWallet ?? default;
    }

    /// <summary>
    /// Example: with the switch on and a wallet that lacks the CurrencyCode attribute, MinBet is
    /// stored. With the switch off or a currency-code wallet, null is stored.
    /// </summary>
    protected override void SaveMission( TMission mission )
    {
        base.SaveMission( mission );
        var casinoGamesMission = (MinBetCasinoGamesMission) mission;
        casinoGamesMission.MinBetPerRoundForInternalWallet = MinBetPerRoundEnabled  && !IsCurrencyCodeWallet ? MinBet : null;
    }

    /// <summary>
    /// Only exactly zero is flagged, matching the nonzero rule in PlaceBetsMission.Bets.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(MoneyValue) && MoneyValue == decimal.Zero)
        {
            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE, false);
        }
    }
    
}
