/*
 * Backs the details editor of a GenerateRake mission with a bare WPF user control and a view model
 * built on GeneralMissionDetailsViewModel. The base class handles the single-event flag and the
 * two access-rule selectors. Init, SetMission and SaveMission call the base version first and then
 * handle the rake or currency code. CreateMission reads the selectors' SelectedKey values
 * directly, and ValidateProperty checks only the rake.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using ValidationError = Com.Torsatra.ServiceManager.UIComponents.WPF.Validation.ValidationError;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake.View
{
    /// <summary>
    /// Interaction logic for GenerateRakeMissionDetailsView.xaml
    /// </summary>
    public partial class GenerateRakeMissionDetailsView : UserControl
    {
        #region Constructor
        public GenerateRakeMissionDetailsView()
        {
            InitializeComponent();
        }
        #endregion
    }

    internal class GenerateRakeMissionDetailsViewModel : GeneralMissionDetailsViewModel<GenerateRakeMission>
    {
        #region Fields

        private decimal rake;
        private string currencyCode;
        /// <summary>
        /// Session data from which Init reads the default wallet currency code.
        /// </summary>
        private readonly BLSessionData sessionData;

        #endregion
        
        #region Constructor
        public GenerateRakeMissionDetailsViewModel(GeneralMissionAccessRuleSingleSelectionViewModel tablesAccessRuleViewModel, GeneralMissionAccessRuleSingleSelectionViewModel tournamentsAccessRuleViewModel, BLSessionData sessionData)
        : base(tablesAccessRuleViewModel, tournamentsAccessRuleViewModel)
        {
            this.sessionData = sessionData;
        }

        #endregion

        #region Public Properties

        public decimal Rake
        {
            get => rake;
            set => SetPropertyValue(ref rake, value);
        }

        /// <summary>
        /// Display-only: set in Init and never written back to the mission.
        /// </summary>
        public string CurrencyCode
        {
            get => currencyCode;
            private set => SetPropertyValue(ref currencyCode, value);
        }

        #endregion

        #region MissionDetailsViewModel<GenerateRakeMission> Members

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_GENERATE_RAKE;

        /// <summary>
        /// base.Init fills both access-rule selectors from the bean before the currency code is
        /// taken from the session.
        /// </summary>
        public override void Init(MissionBasedContestBean bean)
        {
            base.Init(bean);
            CurrencyCode = sessionData.DefaultWalletCurrencyCode;
        }

        /// <summary>
        /// Passes the selectors' current keys as the tables and tournaments filter rule IDs. A zero
        /// Rake makes the GenerateRakeMission constructor throw TorsatraException.
        /// </summary>
        protected override GenerateRakeMission CreateMission(IReadOnlyList<MissionName> names)
        {
            return new GenerateRakeMission(names, Rake, TablesAccessRuleViewModel.SelectedKey, TournamentsAccessRuleViewModel.SelectedKey);
        }

        /// <summary>
        /// The base call loads SingleEvent and both selector keys; the rake is copied afterwards.
        /// </summary>
        protected override void SetMission(GenerateRakeMission mission)
        {
            base.SetMission(mission);
            Rake = mission.Rake;
        }

        /// <summary>
        /// The base call stores SingleEvent and both filter IDs. Assigning mission.Rake then goes
        /// through the mission's setter, which throws on zero.
        /// </summary>
        protected override void SaveMission(GenerateRakeMission mission)
        {
            base.SaveMission(mission);
            mission.Rake = Rake;
        }

        /// <summary>
        /// Flags only a zero Rake, the same value the mission's Rake setter rejects with an
        /// exception.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Rake) && Rake == decimal.Zero)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }
        }

        #endregion
    }
}
