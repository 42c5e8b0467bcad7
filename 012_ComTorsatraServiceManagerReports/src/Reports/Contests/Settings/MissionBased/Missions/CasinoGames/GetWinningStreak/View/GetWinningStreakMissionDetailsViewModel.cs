/*
 * Editor view model for winning-streak missions. It inherits rounds editing, the minimum-bet
 * switch and the games filter from the rounds base view model. It builds the mission from the
 * entered names and Rounds, and flags streaks shorter than three rounds.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak.View;

class GetWinningStreakMissionDetailsViewModel : RoundsMissionDetailsViewModel<GetWinningStreakMission>
{
    public GetWinningStreakMissionDetailsViewModel(MinDepositLimitViewModel minDepositLimitViewModel, AccessRuleSingleSelectionViewModel gamesFilterViewModel) : base(minDepositLimitViewModel, gamesFilterViewModel)
    {
    }

    /// <summary>
    /// Takes the current Rounds as entered. The three-round minimum is only reported by
    /// ValidateProperty and is not enforced here.
    /// </summary>
    protected override GetWinningStreakMission CreateMission(IReadOnlyList<Name.MissionName> names)
    {
        return new GetWinningStreakMission(names, Rounds);
    }

    /// <summary>
    /// Replaces the play-rounds page that RoundsMissionDetailsViewModel returns by default.
    /// </summary>
    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_GET_WINNING_STREAK;


    /// <summary>
    /// Example: Rounds 2 yields one error whose message is formatted with 3. Rounds 3 or more
    /// yields nothing, and changes to any other property never produce an error here.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(Rounds) && Rounds < 3)
        {
            yield return new ValidationError (string.Format(Resources.VALUE_MUST_BE_GREATER_OR_EQUAL, 3), false);
        }
    }
}
