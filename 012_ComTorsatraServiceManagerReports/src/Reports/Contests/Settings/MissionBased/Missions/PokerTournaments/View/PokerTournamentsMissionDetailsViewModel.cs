/*
 * Shared base for poker-tournament mission editors; it holds the single-selection view model for
 * the tournaments filter rule. Init feeds that view model the bean's TablesAccessRules, and
 * SetReadOnly locks it together with the base. SetMission and SaveMission copy the mission's
 * TournamentsFilterRuleId to and from its SelectedKey. Init replaces the base Init without calling
 * it.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.View
{
    abstract class PokerTournamentsMissionDetailsViewModel<TMission> : MissionDetailsViewModel<TMission> where TMission : PokerTournamentsMission
    {
        public AccessRuleSingleSelectionViewModel TournamentsAccessRuleViewModel { get; }

        protected PokerTournamentsMissionDetailsViewModel( AccessRuleSingleSelectionViewModel tournamentsAccessRuleViewModel )
        {
            TournamentsAccessRuleViewModel = tournamentsAccessRuleViewModel;
        }

        public override void Init( MissionBasedContestBean bean )
        {
            TournamentsAccessRuleViewModel.SetData( bean.TablesAccessRules );
        }

        public override void SetReadOnly( bool isReadonly )
        {
            base.SetReadOnly( isReadonly );
            TournamentsAccessRuleViewModel.IsReadOnly = isReadonly;
        }

        protected override void SetMission( TMission mission )
        {
            // Derived editors call this first and then load their own fields, as the
            // play-tournaments editor does.
            TournamentsAccessRuleViewModel.SelectedKey = mission.TournamentsFilterRuleId;
        }

        protected override void SaveMission( TMission mission )
        {
            mission.TournamentsFilterRuleId = TournamentsAccessRuleViewModel.SelectedKey;
        }
    }
}
