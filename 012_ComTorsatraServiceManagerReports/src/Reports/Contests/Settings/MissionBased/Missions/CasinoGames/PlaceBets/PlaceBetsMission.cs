/*
 * Business model of a place-bets casino mission that holds the required bet amount as Money. The
 * constructor assigns through the Bets setter, so the nonzero rule holds from construction onward.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames.PlaceBets;

internal class PlaceBetsMission : MinBetCasinoGamesMission
{
    /// <summary>
    /// Written only by the Bets setter.
    /// </summary>
    private Money bets;


    public PlaceBetsMission(IReadOnlyList<MissionName> names, Money bets) : base(names)
    {
        Bets = bets;
    }

    public override MissionType MissionType => MissionType.PlaceBetsInCasinoGames;


    public Money Bets
    {
        get => bets;
        set
        {
            // Only a value of exactly zero is rejected. The check throws before assignment, so a
            // failed set keeps the previous amount.
            if (value.Value == decimal.Zero)
            {
                throw new TorsatraException("Bets cant be zero");
            }
            bets = value;
        }
    }
}
