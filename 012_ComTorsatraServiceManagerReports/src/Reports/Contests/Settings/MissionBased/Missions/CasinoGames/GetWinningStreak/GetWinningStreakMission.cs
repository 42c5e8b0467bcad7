/*
 * Casino mission with a Rounds target. The constructor and the Rounds setter both go through
 * SetRounds, so any value below 3 is rejected with TorsatraException.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.GetWinningStreak
{
    internal class GetWinningStreakMission : RoundsMission
    {
        private int rounds;

        public GetWinningStreakMission(IReadOnlyList<MissionName> names, int rounds) : base(names)
        {
            SetRounds(rounds);
        }

        public override MissionType MissionType => MissionType.GetWinningStreakInCasinoGames;
        
        public override int Rounds
        {
            get => rounds;

            set => SetRounds(value);
        }

        private void SetRounds(int value)
        {
            // 3 is the smallest accepted value. For example, 2 throws, while 3 is stored.
            if (value < 3)
            {
                throw new TorsatraException("value cant be less 3");
            }

            rounds = value;
        }
    }
}
