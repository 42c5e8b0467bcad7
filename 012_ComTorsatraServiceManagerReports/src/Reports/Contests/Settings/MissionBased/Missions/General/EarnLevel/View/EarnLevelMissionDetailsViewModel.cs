/*
 * Edits an earn-level mission by letting the user pick one comp-point level from a list. Init
 * fills LevelItems from the bean's comp-point level settings and preselects the first item.
 * SetMission then replaces that choice with the mission's level, SaveMission writes SelectedLevel
 * back, and CreateMission builds a new mission from it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel.View
{
    internal class EarnLevelMissionDetailsViewModel : MissionDetailsViewModel<EarnLevelMission>
    {
        private BLBaseGUID selectedLevel;

        public EarnLevelMissionDetailsViewModel()
        {
            LevelItems = new ObservableCollection<GuidItemViewModel>();
        }

        public ObservableCollection<GuidItemViewModel> LevelItems { get; }

        public BLBaseGUID SelectedLevel
        {
            get => selectedLevel;
            set => SetPropertyValue(ref selectedLevel, value, nameof(SelectedLevel));
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_EARN_CP_LEVELS;

        public override void Init(MissionBasedContestBean bean)
        {
            foreach (var item in bean.InstantPrizeBonusSettingsBean.BonusSettingsData.CompPointLevels.Values
                         .Select(levelName => new GuidItemViewModel(levelName.Guid, levelName.Name))
                         .ToList())
            {
                LevelItems.Add(item);
            }

            // With no configured levels SelectedLevel stays null, and CreateMission would then
            // pass null to EarnLevelMission, whose setter throws ArgumentNullException.
            if (LevelItems.Any())
            {
                SelectedLevel = LevelItems.First().Key;
            }
        }

        protected override EarnLevelMission CreateMission(IReadOnlyList<MissionName> names)
        {
            return new EarnLevelMission(names, SelectedLevel);
        }

        protected override void SetMission(EarnLevelMission mission)
        {
            // A null level is skipped so the selection already made by Init is kept.
            if (mission.CpLevel != null)
            {
                SelectedLevel = mission.CpLevel;
            }
        }

        protected override void SaveMission(EarnLevelMission mission)
        {
            mission.CpLevel = SelectedLevel;
        }
    }
}
