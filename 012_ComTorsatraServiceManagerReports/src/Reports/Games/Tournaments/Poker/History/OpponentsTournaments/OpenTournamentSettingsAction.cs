/*
 * Opens the settings of the tournament behind the single selected row through a service bound to
 * that row's server. The row's tourney type id is turned into an enum by a converter built from
 * the row's server constants. That type and the row's setting id choose the settings to open. The
 * permissions list names both the edit and the view setting rights.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
internal class OpenTournamentSettingsAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Open tournament settings";
    }


    public override PermissionsInfo GetPermissions()
    {
        return new PermissionsInfo(
            new[]
            {
                "Edit poker tournament setting",
                "View poker tournament setting"
            });
    }


    protected override void Execute(BLBase selectedObject)
    {
        // The cast assumes the selected row is an OpponentTournamentReport.
        var report = (OpponentTournamentReport)selectedObject;
        var openService = new OpenTournamentSettingService(report.Server);
        var converter =new TourneyTypeEnumConverter(report.Constants.TourneyTypes);

        var type =
            converter.CreateEnum(report.TourneyTypeId);

        openService.Open(type, report.SettingId);
    }
}}
