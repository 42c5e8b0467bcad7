/*
 * Base for poker-table mission editors that holds two table conditions, at least three active
 * players and raked hands only, plus the tables filter rule. The filter rule is not stored here.
 * SelectedRuleId reads and writes the shared filter view model, which passes the value on to its
 * access-rule selector. Init loads the bean's table access rules into that selector. SetMission
 * and SaveMission move the three values between the mission and the editor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View
{
    using BizLogic;
    using Missions.View;
    using UIComponents.WPF.Validation;

    internal abstract class PokerTablesMissionDetailsViewModel<TMission> : MissionDetailsViewModel<TMission>
        where TMission : PokerTablesMission
    {
        private bool minThreeActivePlayers;
        private bool mustBeRaked;

        protected PokerTablesMissionDetailsViewModel(PokerTablesFilterViewModel pokerTablesFilterViewModel)
        {
            PokerTablesFilterViewModel = pokerTablesFilterViewModel;
        }

        /// <summary>
        /// Private pass-through; the filter view model owns the value.
        /// </summary>
        private BLBaseGUID SelectedRuleId
        {
            get => PokerTablesFilterViewModel.SelectedRuleId;
            set => PokerTablesFilterViewModel.SelectedRuleId = value;
        }

        public PokerTablesFilterViewModel PokerTablesFilterViewModel { get; }

        public bool MinThreeActivePlayers
        {
            get => minThreeActivePlayers;
            set => SetPropertyValue(ref minThreeActivePlayers, value);
        }

        public bool MustBeRaked
        {
            get => mustBeRaked;
            set => SetPropertyValue(ref mustBeRaked, value);
        }

        protected void SetHintVisibility(bool hintVisibility)
        {
            PokerTablesFilterViewModel.HintVisibility = hintVisibility;
        }

        public override void Init(MissionBasedContestBean bean)
        {
            PokerTablesFilterViewModel.SetData(bean.TablesAccessRules);
        }

        /// <summary>
        /// The read-only state is pushed to the filter view model as well, which passes it to its
        /// selector.
        /// </summary>
        public override void SetReadOnly(bool isReadonly)
        {
            base.SetReadOnly(isReadonly);

            PokerTablesFilterViewModel.SetReadOnly(isReadonly);
        }

        protected override void SetMission(TMission mission)
        {
            MinThreeActivePlayers = mission.MinThreeActivePlayers;
            MustBeRaked = mission.MustBeRaked;
            // Assigns the rule id to the selector's SelectedKey through the filter view model.
            SelectedRuleId = mission.TablesFilterRuleId;
        }

        protected override void SaveMission(TMission mission)
        {
            mission.MinThreeActivePlayers = MinThreeActivePlayers;
            mission.MustBeRaked = MustBeRaked;
            mission.TablesFilterRuleId = SelectedRuleId;
        }
    }
}
