/*
 * Models a GenerateRake general mission: a rake amount added to the names and the tables and
 * tournaments filter rule IDs kept by GeneralMission, reporting MissionType.GenerateRake.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.GenerateRake
{
    internal class GenerateRakeMission : GeneralMission
    {
        private decimal rake;
        
        /// <summary>
        /// Assigns through the Rake property, so a zero rake is already rejected at construction.
        /// </summary>
        public GenerateRakeMission(IReadOnlyList<MissionName> names, decimal rake, BLBaseGUID tablesFilterRuleId, BLBaseGUID tournamentsFilterRuleId)
            : base(names, tablesFilterRuleId, tournamentsFilterRuleId)
        {
            Rake = rake;
        }
        
        #region Mission Implementation
        public override MissionType MissionType => MissionType.GenerateRake;
        #endregion

        public decimal Rake
        {
            get => rake;
            set
            {
                // Only exactly zero is refused, with TorsatraException; any other decimal,
                // including a negative one, is stored.
                if (value == decimal.Zero)
                {
                    throw new TorsatraException("Rake cant be zero");
                }

                rake = value;
            }
        }
    }
}
