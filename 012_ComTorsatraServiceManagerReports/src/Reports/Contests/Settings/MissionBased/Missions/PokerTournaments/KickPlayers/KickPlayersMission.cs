/*
 * Tournament mission requiring a number of kickouts, with a settable single-event flag. The count
 * may never be zero, and this is enforced both at construction and on later assignment.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.KickPlayers
{
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.General;
    using MissionName = Missions.Name.MissionName;

    internal class KickPlayersMission : PokerTournamentsMission
    {
        private int kickouts;

        public KickPlayersMission(IReadOnlyList<MissionName> names, int kickouts)
            : base(names)
        {
            // Assigns through the setter, so a zero count throws during construction as well.
            Kickouts = kickouts;
        }

        public override MissionType MissionType => MissionType.KickPlayers;

        public int Kickouts
        {
            get => kickouts;
            set
            {
                // Only zero is rejected; any other integer, including a negative one, is stored.
                if (value == 0)
                {
                    throw new TorsatraException("Kickouts cant be zero");
                }

                kickouts = value;
            }
        }

        public bool InSingleEvent { get; set; }
    }
}
