/*
 * Action for a single selected clan table history row that opens a non-modal window with that
 * table's stored settings. It gathers per-server lookup data into a ClanTableSettingsData and
 * creates a ClanTableSettingsService. It then passes both, with the row's GUID, to the view model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.View;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

internal class ViewClanTableAction : SingleSelectionAction
{
    protected override string Permission => "View clan table";

    public override string GetCaption()
    {
        return "View clan table";
    }

    protected override void Execute(BLBase selectedObject)
    {
        var server = selectedObject.Server;
        var data = SessionDataCache.Instance[server];
        // The selection must be a ClanTablesHistoryReport, or the cast throws. Its WalletId picks
        // the starting cash money format.
        var report = (ClanTablesHistoryReport)selectedObject;
        var dictionaries = AllDictionaries.Instance.GetDictionaries(server);

        var settingsData = new ClanTableSettingsData
        {
            Games = data.GamesConfig.GamesDictionary,
            MoneyFormat = data.ServerFormatProvider.GetWalletFormat(PocketType.Cash, report.WalletId),
            ChatAccessNames = dictionaries.GetDictionary("DYID_CHAT_ACCESSIBILITY"),
            InitiatorTypeNames = dictionaries.GetDictionary("DYID_INITIATOR_TYPE")
        };

        var service = new ClanTableSettingsService(server);

        var window = new ClanTableSettingsWindow(
            new ClanTableSettingsViewModel(selectedObject.Guid, settingsData, service));

        // Show returns immediately and leaves the window open alongside the caller.
        window.Show();
    }
}
