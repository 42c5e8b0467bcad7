/*
 * Models a BluffAtCashTables poker-tables mission: a nonzero hands count and a single-event flag
 * added to the three-active-players, raked and tables-filter settings of PokerTablesMission. It
 * reports MissionType.BluffAtCashTables.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables
{
    internal class BluffAtCashTablesMission : PokerTablesMission
    {
        private int handsNumber;
        
        /// <summary>
        /// Only the names and the hands count go through the constructor; the other settings are
        /// assigned afterwards, as the transport converter does with an object initializer.
        /// </summary>
        public BluffAtCashTablesMission(IReadOnlyList<MissionName> names, int handsNumber)
            : base(names)
        {
            HandsNumber = handsNumber;
        }
        
        #region Mission Implementation
        public override MissionType MissionType => MissionType.BluffAtCashTables;
        #endregion

        public int HandsNumber
        {
            get => handsNumber;
            set
            {
                // Only exactly zero is refused with TorsatraException, both at construction and on
                // later assignment; any other int is stored.
                if (value == 0)
                {
                    throw new TorsatraException("HandsNumber cant be zero");
                }

                handsNumber = value;
            }
        }

        public bool InSingleEvent { get; set; }
    }
}
