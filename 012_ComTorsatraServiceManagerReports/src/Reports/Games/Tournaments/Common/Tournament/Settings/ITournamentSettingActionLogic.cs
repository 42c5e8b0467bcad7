/*
 * Actions on a tournament setting: Edit and View take the tournament type, a status string and the
 * setting id, while Open takes the id and an editable flag.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    public interface ITournamentSettingActionLogic
    {
        void Edit(TournamentType tournamentType, string status, BLBaseGUID tournamentSettingId);

        void View(TournamentType tournamentType, string status, BLBaseGUID tournamentSettingId);

        void Open(BLBaseGUID tournamentSettingId, bool editable);
    }
}
