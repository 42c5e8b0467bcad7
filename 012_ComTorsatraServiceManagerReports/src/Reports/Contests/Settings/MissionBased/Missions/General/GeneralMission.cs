/*
 * Abstract base for general missions, which must carry at least one filter rule, for tables or for
 * tournaments. Both ids are always set together through SetFilterRuleIds. The constructor calls
 * it, so the rule holds from construction onward.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General;

internal abstract class GeneralMission : Mission
{
    protected GeneralMission( IReadOnlyList<MissionName> names, BLBaseGUID tablesFilterRuleId, BLBaseGUID tournamentsFilterRuleId ) :  base(names)
    {
        SetFilterRuleIds(tablesFilterRuleId, tournamentsFilterRuleId);
    } 

    /// <summary>
    /// Plain flag with no validation or effect on the filter rules.
    /// </summary>
    public bool InSingleEvent { get; set; }


    /// <summary>
    /// The private setter leaves SetFilterRuleIds as the only way to change either id.
    /// </summary>
    public BLBaseGUID TablesFilterRuleId { get; private set; }

    public BLBaseGUID TournamentsFilterRuleId { get; private set; }


    public void SetFilterRuleIds(BLBaseGUID tablesFilterRuleId, BLBaseGUID tournamentsFilterRuleId)
    {
        // Example: (null, id) passes and (id, null) passes, but (null, null) throws. The check
        // runs before any assignment, so a failed call leaves both previous ids unchanged.
        if( tablesFilterRuleId is null && tournamentsFilterRuleId is null) 
        {
            throw new TorsatraException ("tablesFilterRuleId or tournamentsFilterRuleId must be set ");
        }
        TablesFilterRuleId = tablesFilterRuleId;
        TournamentsFilterRuleId = tournamentsFilterRuleId;
    }

    

}
