/*
 * Editor view model for play-rounds missions. It reuses Rounds from the rounds base view model and
 * builds the mission from it. A zero count is reported as a validation error, which matches the
 * rule the mission itself enforces by throwing.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds.View;

class PlayRoundsMissionDetailsViewModel : RoundsMissionDetailsViewModel<PlayRoundsMission>
{
    public PlayRoundsMissionDetailsViewModel(MinDepositLimitViewModel minDepositLimitViewModel, AccessRuleSingleSelectionViewModel gamesFilterViewModel) : base(minDepositLimitViewModel, gamesFilterViewModel)
    {
    }
    

    /// <summary>
    /// Throws TorsatraException when Rounds is still zero.
    /// </summary>
    protected override PlayRoundsMission CreateMission(IReadOnlyList<Name.MissionName> names)
    {
        return new PlayRoundsMission(names, Rounds);
    }

    /// <summary>
    /// Same page as the base default, restated for this mission type.
    /// </summary>
    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_PLAY_ROUNDS;

    /// <summary>
    /// Only exactly zero is flagged, mirroring PlayRoundsMission.SetRounds; negative values pass
    /// here as they do there.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if(propertyName == nameof(Rounds) && Rounds == 0)
        {
            yield return new ValidationError (Resources.VALUE_MUST_BE_POSITIVE, false);
        }
    }
}
