/*
 * Shared base view model for general-mission editors; it owns the single-event flag and two
 * access-rule selectors, one for tables and one for tournaments. Init loads each selector's
 * choices from the matching access-rule list on the contest bean. SetMission copies a mission's
 * flag and filter rule IDs into the editor, and SaveMission writes them back, passing both IDs in
 * one SetFilterRuleIds call. SetReadOnly passes the read-only state down to both selectors so they
 * lock together with the editor. Subclasses such as the rake editor call these overrides before
 * handling their own fields.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.View
{
    internal abstract class GeneralMissionDetailsViewModel<TMission> : MissionDetailsViewModel<TMission>
    where TMission : GeneralMission
    {
        #region Fields

        private bool singleEvent;

        #endregion

        #region Constructor
        protected GeneralMissionDetailsViewModel(GeneralMissionAccessRuleSingleSelectionViewModel tablesAccessRuleViewModel, GeneralMissionAccessRuleSingleSelectionViewModel tournamentsAccessRuleViewModel)
        {
            TablesAccessRuleViewModel = tablesAccessRuleViewModel;
            TournamentsAccessRuleViewModel = tournamentsAccessRuleViewModel;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Injected through the constructor and never replaced; the tournaments selector below
        /// follows the same rule.
        /// </summary>
        public GeneralMissionAccessRuleSingleSelectionViewModel TablesAccessRuleViewModel { get; }

        public GeneralMissionAccessRuleSingleSelectionViewModel TournamentsAccessRuleViewModel { get; }

        public bool SingleEvent
        {
            get => singleEvent;
            set => SetPropertyValue(ref singleEvent, value);
        }

        #endregion

        #region MissionDetailsViewModel<TMission> Members

        /// <summary>
        /// The base state is applied first, then the same flag is copied to both selectors.
        /// </summary>
        public override void SetReadOnly(bool isReadonly)
        {
            base.SetReadOnly(isReadonly);
            TablesAccessRuleViewModel.IsReadOnly = isReadonly;
            TournamentsAccessRuleViewModel.IsReadOnly = isReadonly;
        }

        /// <summary>
        /// Does not call the base Init; derived classes that override Init call this one so the
        /// selectors get filled.
        /// </summary>
        public override void Init(MissionBasedContestBean bean)
        {
            TablesAccessRuleViewModel.SetData(bean.TablesAccessRules);
            TournamentsAccessRuleViewModel.SetData(bean.TournamentsAccessRules);
        }

        /// <summary>
        /// Copies the mission's two filter rule IDs into the selectors as SelectedKey values and
        /// its single-event flag into SingleEvent.
        /// </summary>
        protected override void SetMission(TMission mission)
        {
            SingleEvent = mission.InSingleEvent;
            TablesAccessRuleViewModel.SelectedKey = mission.TablesFilterRuleId;
            TournamentsAccessRuleViewModel.SelectedKey = mission.TournamentsFilterRuleId;
        }

        /// <summary>
        /// Both IDs are handed to the mission in a single SetFilterRuleIds call rather than as two
        /// separate assignments.
        /// </summary>
        protected override void SaveMission(TMission mission)
        {
            mission.InSingleEvent = SingleEvent;
            mission.SetFilterRuleIds(TablesAccessRuleViewModel.SelectedKey, TournamentsAccessRuleViewModel.SelectedKey);
        }

        #endregion
    }
}
