/*
 * Base for actions on one selected tournament setting. CheckState passes for every status except
 * Opened.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    abstract class BaseTournamentSettingAction : SingleSelectionAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            // Constants are looked up for the selected object's own server in the session cache.
            BLConstants constants = SessionDataCache.Instance[selectedObject.Server].Constants;
            // The cast throws if the selected object is not a BLBaseTournamentSettingReport.
            BLBaseTournamentSettingReport settingReport = (BLBaseTournamentSettingReport)selectedObject;
            var statuses = constants.TourneySettingsStatuses;
            // Equals compares the selected status with the server's Opened value; any other status
            // returns true.
            return !settingReport.Status.Selected.Equals(statuses.Opened);
        }
    }
}
