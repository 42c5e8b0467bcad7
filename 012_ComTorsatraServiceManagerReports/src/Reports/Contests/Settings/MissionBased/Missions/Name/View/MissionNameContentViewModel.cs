/*
 * Manages per-language mission name editors, which CreateLocalizedContentViewModel creates and the
 * base ContentViewModel keeps. SetMissionNames pushes existing MissionName objects into those
 * editors through the base SetContent, using SetMissionName for each pair. GetMissionNames reads
 * the filled editors back out as new MissionName objects.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name.View
{
    internal class MissionNameContentViewModel : ContentViewModel<MissionNameViewModel>
    {
        #region Constructor
        public MissionNameContentViewModel(BLSessionData sessionData)
        : base(sessionData)
        {
        }
        #endregion
        
        #region ContentViewModel<MissionNameViewModel> Members

        protected override MissionNameViewModel CreateLocalizedContentViewModel() => new MissionNameViewModel();

        #endregion

        public void SetMissionNames(IReadOnlyList<MissionName> missionNames)
        {
            SetContent(missionNames, SetMissionName);
        }

        /// <summary>
        /// Copies the name and description; the editor's language code is not touched here.
        /// </summary>
        private static void SetMissionName(MissionNameViewModel missionNameViewModel, MissionName missionName)
        {
            missionNameViewModel.Name = missionName.Name;
            missionNameViewModel.Description = missionName.Description;
        }

        /// <summary>
        /// Each view model from GetFilledLocalizedContentViewModels becomes a new MissionName with
        /// its language code, name and description. The MissionName constructor throws if a name is
        /// empty or whitespace-only.
        /// </summary>
        public IReadOnlyList<MissionName> GetMissionNames()
        {
            return GetFilledLocalizedContentViewModels()
                .Select(missionNameViewModel => new MissionName(missionNameViewModel.LanguageCode, missionNameViewModel.Name)
            {
                 Description = missionNameViewModel.Description
            })
                .ToList();
        }
    }
}
