/*
 * Tournament mission requiring a number of tournaments to be played, with a settable PlayerMust
 * condition and a PlayerMustNumber.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments
{
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.General;
    using MissionName = Missions.Name.MissionName;

    internal class PlayTournamentsMission : PokerTournamentsMission
    {
        private int tournaments;

        public PlayTournamentsMission(IReadOnlyList<MissionName> names, int tournaments)
            : base(names)
        {
            // Goes through the setter, so a zero count throws during construction.
            Tournaments = tournaments;
        }

        public override MissionType MissionType => MissionType.PlayTournaments;

        public int Tournaments
        {
            get => tournaments;
            set
            {
                // Only zero is rejected; any other integer is stored.
                if (value == 0)
                {
                    throw new TorsatraException("Tournaments cant be zero");
                }

                tournaments = value;
            }
        }

        /// <summary>
        /// May be null. PlayerMustNumber is a separate value, and no code here checks it against
        /// this condition.
        /// </summary>
        public PlayTournamentsMissionPlayerMust? PlayerMust { get; set; }

        public int PlayerMustNumber { get; set; }
    }
}
