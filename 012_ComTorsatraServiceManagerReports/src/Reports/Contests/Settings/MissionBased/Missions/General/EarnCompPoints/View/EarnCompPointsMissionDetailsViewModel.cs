/*
 * Edits an earn-comp-points mission, extending the general mission details view model that holds
 * the tables and tournaments access rule selectors. The comp-point amount lives in CompPoints:
 * SetMission fills it from a mission and SaveMission writes it back. CreateMission builds a fresh
 * mission from the names, the amount and the two selectors' SelectedKey values. SetMission and
 * SaveMission call the base first, so the inherited fields are handled as well as the amount.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints.View
{
    internal class EarnCompPointsMissionDetailsViewModel
        : GeneralMissionDetailsViewModel<EarnCompPointsMission>
    {
        private decimal compPoints;

        public EarnCompPointsMissionDetailsViewModel(
            GeneralMissionAccessRuleSingleSelectionViewModel tablesAccessRuleViewModel,
            GeneralMissionAccessRuleSingleSelectionViewModel tournamentsAccessRuleViewModel) :
            base(tablesAccessRuleViewModel, tournamentsAccessRuleViewModel)
        {
        }

        public decimal CompPoints
        {
            get => compPoints;
            set => SetPropertyValue(ref compPoints, value, nameof(CompPoints));
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_EARN_CP_START;

        protected override EarnCompPointsMission CreateMission(IReadOnlyList<MissionName> names)
        {
            return new EarnCompPointsMission(names, CompPoints, TablesAccessRuleViewModel.SelectedKey, TournamentsAccessRuleViewModel.SelectedKey);
        }

        protected override void SetMission(EarnCompPointsMission mission)
        {
            base.SetMission(mission);
            CompPoints = mission.CpAmount;
        }

        protected override void SaveMission(EarnCompPointsMission mission)
        {
            base.SaveMission(mission);
            mission.CpAmount = CompPoints;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only an amount of exactly zero produces the error; for example CompPoints 0 yields
            // one ValidationError, while 5 yields none. Other property names yield nothing here.
            if (propertyName == nameof(CompPoints) && CompPoints == decimal.Zero)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }
        }
    }
}
