/*
 * Represents an enter-lobby mission restricted by operating system and session client type ids.
 * Both lists start empty and are owned by the mission: callers read them through read-only views
 * and replace them only through the two setters.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EnterLobby
{
    internal class EnterLobbyMission : Mission
    {
        private readonly List<BLBaseGUID> operatingSystemTypes;
        private readonly List<BLBaseGUID> sessionClientTypes;

        public EnterLobbyMission(IReadOnlyList<MissionName> names) : base(names)
        {
            operatingSystemTypes = new List<BLBaseGUID>();
            sessionClientTypes = new List<BLBaseGUID>();
        }

        public override MissionType MissionType => MissionType.EnterLobby;

        public IReadOnlyList<BLBaseGUID> OperatingSystemTypes => operatingSystemTypes;
        public IReadOnlyList<BLBaseGUID> SessionClientTypes => sessionClientTypes;

        public void SetOperatingSystemTypes(IReadOnlyList<BLBaseGUID> operatingSystemTypes)
        {
            // The null check runs before Clear, so a rejected call leaves the current ids intact;
            // an empty list is accepted and clears all ids.
            if (operatingSystemTypes == null)
            {
                throw new ArgumentNullException(nameof(operatingSystemTypes));
            }

            // The ids are copied into the mission's own list, so later changes to the caller's
            // list do not reach the mission.
            this.operatingSystemTypes.Clear();
            this.operatingSystemTypes.AddRange(operatingSystemTypes);
        }

        public void SetSessionClientTypes(IReadOnlyList<BLBaseGUID> sessionClientTypes)
        {
            if (sessionClientTypes == null)
            {
                throw new ArgumentNullException(nameof(sessionClientTypes));
            }

            this.sessionClientTypes.Clear();
            this.sessionClientTypes.AddRange(sessionClientTypes);
        }
    }
}
