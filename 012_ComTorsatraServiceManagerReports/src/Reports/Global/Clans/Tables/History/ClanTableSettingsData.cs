/*
 * Lookup tables and a starting money format that ViewClanTableAction gathers and passes to
 * ClanTableSettingsViewModel, which turns settings IDs and names into display text through them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

internal class ClanTableSettingsData
{
    public IDictionary<string, BLBaseGame> Games { get; set; }

    public IMoneyFormat MoneyFormat { get; set; }

    public IDictionary<BLBaseGUID, string> ChatAccessNames { get; set; }

    public IDictionary<BLBaseGUID, string> InitiatorTypeNames { get; set; }
}
