/*
 * Base editor view model for rounds-based casino missions. It adds an editable Rounds count that
 * is copied from the mission after the base load and written back after the base save. Each
 * derived view model supplies its own validation of the count.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;

internal abstract class RoundsMissionDetailsViewModel<TMission> : CasinoGamesMissionDetailsViewModel<TMission> where TMission : RoundsMission
{
    private int rounds;

    protected RoundsMissionDetailsViewModel(
        MinDepositLimitViewModel minDepositLimitViewModel,
        AccessRuleSingleSelectionViewModel gamesFilterViewModel) 
        : base(minDepositLimitViewModel, gamesFilterViewModel)
    {
    }

    public int Rounds {
        get => rounds;
        set => this.SetPropertyValue(ref rounds, value);
    }

    /// <summary>
    /// Default documentation page; the winning-streak view model overrides it.
    /// </summary>
    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_PLAY_ROUNDS;


    protected override void SetMission(TMission mission)
    {
        base.SetMission( mission );
        Rounds = mission.Rounds;
    }

    /// <summary>
    /// Assigning mission.Rounds goes through that mission's setter; for PlayRoundsMission, a zero
    /// value throws TorsatraException at this point.
    /// </summary>
    protected override void SaveMission( TMission mission )
    {
        base.SaveMission( mission );
        mission.Rounds = Rounds;
    }
}
