/*
 * Editor view model for place-bets missions. The bet amount is edited as MoneyValue plus
 * SelectedWallet, both inherited from the min-bet base view model. The two are combined into one
 * Money value when a mission is created or saved, and split apart again when a mission is loaded.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets.View;

internal class PlaceBetsDetailsDetailsViewModel : MinBetCasinoGameMissionDetailsViewModel<PlaceBetsMission>
{
    public PlaceBetsDetailsDetailsViewModel (MinDepositLimitViewModel minDepositLimitViewModel, AccessRuleSingleSelectionViewModel gamesFilterViewModel, BLSessionData sessionData) : base( minDepositLimitViewModel, gamesFilterViewModel, sessionData)
    {
    }

    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_PLACE_BETS;

    /// <summary>
    /// A zero MoneyValue makes the PlaceBetsMission constructor throw. The base ValidateProperty
    /// flags that case to the user first.
    /// </summary>
    protected override PlaceBetsMission CreateMission(IReadOnlyList<MissionName> names)
    {
        return new PlaceBetsMission(names, new Money(MoneyValue, SelectedWallet, false));
    }

    /// <summary>
    /// The base load runs first and fills the minimum bet, the games filter and MinBet. The wallet
    /// is taken from the bets only when the amount is not zero. Otherwise the current selection,
    /// such as the default wallet set in Init, stays. Changing SelectedWallet also recomputes
    /// IsCurrencyCodeWallet.
    /// </summary>
    protected override void SetMission(PlaceBetsMission mission)
    {
        base.SetMission(mission);
        var bets = mission.Bets;
        if (!bets.IsZero)
        {
            SelectedWallet = bets.Wallet;
        }
        MoneyValue = bets.Value;  
    }

    /// <summary>
    /// The base save runs first, using the already current SelectedWallet to decide whether MinBet
    /// is kept. Assigning Bets then throws TorsatraException if MoneyValue is zero.
    /// </summary>
    protected override void SaveMission(PlaceBetsMission mission)
    {
        base.SaveMission(mission);
        mission.Bets = new Money(MoneyValue, SelectedWallet, false);
    }
}
