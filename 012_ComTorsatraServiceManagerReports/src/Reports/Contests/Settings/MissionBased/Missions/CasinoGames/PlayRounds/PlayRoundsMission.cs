/*
 * Business model of a play-rounds casino mission. It keeps the round count nonzero by routing both
 * the constructor and the overridden Rounds setter through one shared SetRounds check.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlayRounds;

internal class PlayRoundsMission : RoundsMission
{
    private int rounds;

    public PlayRoundsMission(IReadOnlyList<MissionName> names, int rounds) : base(names)
    {
        SetRounds(rounds);
    }

    public override MissionType MissionType => MissionType.PlayRoundsInCasinoGames;

    public override int Rounds
    {
        get => rounds;
        set => SetRounds(value);
    }

    /// <summary>
    /// Only zero is rejected; negative counts are accepted. The throw comes before assignment, so a
    /// failed set keeps the old value.
    /// </summary>
    private void SetRounds(int value)
    {
        if(value == 0)
        {
            throw new TorsatraException("value cant be zero");
        }
        rounds = value;
    }

}
