/*
 * Base for tournament explorer controllers: subclasses pass their explorer id, and the root
 * caption is the tournament history Name, so the root must implement ITournamentHistory.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    class BLBaseTournamentController : BLEntityControllerBase
    {
        protected BLBaseTournamentController(string explorerId) : base(explorerId)
        {
        }

        #region REDESIGN PART

        protected override string GetRootCaption(BLBase rootObject)
        {
            return ((ITournamentHistory) rootObject).Name;
        }

        #endregion REDESIGN PART
    }
}
