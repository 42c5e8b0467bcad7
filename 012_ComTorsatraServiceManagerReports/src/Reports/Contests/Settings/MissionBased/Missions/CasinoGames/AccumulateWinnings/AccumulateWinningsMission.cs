/*
 * Casino mission whose target is the money amount in Wins. The constructor goes through the same
 * setter, so a zero amount is rejected with TorsatraException when the mission is created or
 * changed.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.AccumulateWinnings
{
    internal class AccumulateWinningsMission : MinBetCasinoGamesMission
    {
        private Money wins;

        public AccumulateWinningsMission(IReadOnlyList<MissionName> names, Money wins) : base(names)
        {
            Wins = wins;
        }

        public override MissionType MissionType => MissionType.AccumulateWinningsInCasinoGames;

        public Money Wins
        {
            get => wins;
            set
            {
                // Only a zero amount is rejected. The wallet of the Money value is not checked.
                if (value.Value == 0)
                {
                    throw new TorsatraException("Wins cant be zero");
                }

                wins = value;
            }
        }
    }
}
