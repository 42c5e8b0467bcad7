/*
 * Business model of the earn-comp-points general mission, holding a nonzero CpAmount plus the
 * table and tournament filter rules from GeneralMission. The base constructor checks the filters
 * before this constructor checks the amount, so either check can throw TorsatraException.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.EarnCompPoints;

internal class EarnCompPointsMission : GeneralMission
{
    private decimal cpAmount;


    
    public EarnCompPointsMission( IReadOnlyList<MissionName> names, decimal cpAmount,  BLBaseGUID tablesFilterRuleId, BLBaseGUID tournamentsFilterRuleId)
                                                                                                : base(names, tablesFilterRuleId, tournamentsFilterRuleId)
    {
        CpAmount = cpAmount;
    }

    public override MissionType MissionType => MissionType.EarnCompPoints;

    /// <summary>
    /// Only exactly zero is rejected, and a failed set keeps the previous amount.
    /// </summary>
    public decimal CpAmount {
        get => cpAmount;
        set {
            if(value == decimal.Zero)
            {
                throw new TorsatraException("CpAmount cant be zero");
            }
            cpAmount = value;
        }
    }
}
