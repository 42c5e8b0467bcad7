/*
 * Contract for a mission details view model: initialised from a contest bean, it builds a mission
 * from a list of names, loads or saves into an existing mission, toggles read-only state and
 * exposes a WebDocPage.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View
{
    internal interface IMissionDetailsViewModel
    {
        bool IsMissionEditable { get; set; }

        WebDocPage WebDocPage { get; }

        void SetReadOnly(bool isReadonly);

        void Init(MissionBasedContestBean bean);

        Mission CreateMission(IReadOnlyList<MissionName> names);

        void SetMission(Mission mission);

        void SaveMission(Mission mission);
    }
}
