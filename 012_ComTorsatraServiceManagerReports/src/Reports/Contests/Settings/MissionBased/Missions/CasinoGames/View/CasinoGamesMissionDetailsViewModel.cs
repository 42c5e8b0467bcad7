/*
 * Base editor view model for casino-game missions. It holds a minimum-deposit-limit editor, reused
 * here for the per-currency minimum bet per round, and a single-selection games filter. Both are
 * loaded with bean data in Init. SetMission copies a mission into these editors and SaveMission
 * writes them back, with MinBetPerRoundEnabled deciding whether the minimum bet is stored or
 * cleared. Derived view models call these base methods before handling their own fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;

internal abstract class CasinoGamesMissionDetailsViewModel<TMission> : MissionDetailsViewModel<TMission> where TMission : CasinoGameMission

{
    private bool minBetPerRoundEnabled;

    protected CasinoGamesMissionDetailsViewModel( 
        MinDepositLimitViewModel minDepositLimitViewModel,
        AccessRuleSingleSelectionViewModel gamesFilterViewModel 
                         ) {
        MinDepositLimitViewModel = minDepositLimitViewModel;
        GamesFilterViewModel = gamesFilterViewModel;
    }

    public MinDepositLimitViewModel MinDepositLimitViewModel { get; }
    public AccessRuleSingleSelectionViewModel GamesFilterViewModel { get; }

    /// <summary>
    /// When false, SaveMission stores null for MinBetPerRound, whatever the limit editor currently
    /// holds.
    /// </summary>
    public bool MinBetPerRoundEnabled {
        get => minBetPerRoundEnabled;
        set => this.SetPropertyValue(ref minBetPerRoundEnabled, value);
    }

    /// <summary>
    /// Must run before SetMission, so that the filter holds the casino access rules from which
    /// SelectedKey is chosen.
    /// </summary>
    public override void Init( MissionBasedContestBean bean )
    {
        MinDepositLimitViewModel.Bean = bean.CurrenciesBean;
        GamesFilterViewModel.SetData (bean.CasinoAccessRules);
    }

    public override void SetReadOnly( bool isReadonly ) {
        base.SetReadOnly(isReadonly);
        GamesFilterViewModel.IsReadOnly= isReadonly ;
    }
   

    /// <summary>
    /// A null or empty list turns the switch off and leaves the limit editor's previous Value
    /// untouched. A list with at least one entry turns it on and loads the entries.
    /// </summary>
    protected override void SetMission( TMission mission )
    {

        var minBet = mission.MinBetPerRound;     
        if(minBet != null && minBet.Any()) 
        {
            MinBetPerRoundEnabled = true;
            MinDepositLimitViewModel.Value = minBet;
        } else 
        {
            MinBetPerRoundEnabled = false;          
        }

        GamesFilterViewModel.SelectedKey = mission.GamesFilterId;
    }

    /// <summary>
    /// Example: with the switch off, MinBetPerRound becomes null even if the limit editor still
    /// shows values. The selected filter key is saved in every case.
    /// </summary>
    protected override void SaveMission( TMission mission )
    {
        mission.MinBetPerRound = MinBetPerRoundEnabled ? MinDepositLimitViewModel.Value : null;
        mission.GamesFilterId = GamesFilterViewModel.SelectedKey;
    }

}
