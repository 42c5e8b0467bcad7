/*
 * Plain mutable holder for one clan table's settings. ClanTableSettingsTransportConverter fills
 * every property from a transport object, ClanTableSettingsService returns it, and
 * ClanTableSettingsViewModel.Load copies it into display properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

internal class ClanTableSettings
{
    public BLBaseGUID AccessRuleId { get; set; }

    public string AccessRuleName { get; set; }

    /// <summary>
    /// Kept as received. The view model shows it divided by 1000, and does the same with
    /// InitialTimeBank and AdditionalTimeBank.
    /// </summary>
    public long ActionTimeout { get; set; }

    public long AdditionalTimeBank { get; set; }

    public Money Ante { get; set; }

    public BLBaseGUID BlindPosition { get; set; }

    public BLBaseGUID ChatAccessibility { get; set; }

    public string ClanName { get; set; }

    public DateTime CreationDate { get; set; }

    public BLInitiator Creator { get; set; }

    public bool DisconnectionProtection { get; set; }

    public DateTime ExpirationDate { get; set; }

    /// <summary>
    /// The view model uses this as a key into the games dictionary, so it must match a key there.
    /// </summary>
    public string GameName { get; set; }

    public Money HighStake { get; set; }

    public long InitialTimeBank { get; set; }

    public Money LowStake { get; set; }

    public int MaxBuyIn { get; set; }

    public int MinBuyIn { get; set; }

    public string Name { get; set; }

    public bool Opened { get; set; }

    public string Password { get; set; }

    public BLBaseGUID RakeStructureId { get; set; }

    public string RakeStructureName { get; set; }

    public int Seats { get; set; }
}
