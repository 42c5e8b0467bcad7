/*
 * Represents a mission whose goal is reaching a comp-point level, identified by the CpLevel id;
 * its type reports as MissionType.EarnCpLevel.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnLevel
{
    internal class EarnLevelMission : Mission
    {
        private BLBaseGUID cpLevel;

        public EarnLevelMission(IReadOnlyList<MissionName> names, BLBaseGUID cpLevel) : base(names)
        {
            CpLevel = cpLevel;
        }

        public override MissionType MissionType => MissionType.EarnCpLevel;

        public BLBaseGUID CpLevel
        {
            get => cpLevel;
            // Null is rejected here, and the constructor assigns through this setter, so a mission
            // never holds a null level.
            set => cpLevel = value ?? throw new ArgumentNullException(nameof(CpLevel));
        }
    }
}
