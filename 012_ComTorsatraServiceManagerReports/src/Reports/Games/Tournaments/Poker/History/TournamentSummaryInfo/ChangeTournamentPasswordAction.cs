/*
 * Lets an operator change the password of a tournament that is still running or upcoming.
 * ChangeTournamentPasswordAction decides whether the action is enabled and starts
 * ChangeTournamentPasswordActionLogic. That logic wires a password service, a dialog service and a
 * validation service built from the local password mask into a view model, then shows the password
 * window. The view model works on ChangeTournamentPasswordService, which holds the editable
 * password and sends it to the server through TournamentRepository when Save is called.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    // Actual service operation wrapper
    public class ChangeTournamentPasswordAction : SingleSelectionAction
    {
        /// <summary>
        /// The permission key is supplied by whoever registers the action, so the same class can be
        /// guarded by different permissions.
        /// </summary>
        public ChangeTournamentPasswordAction(string permission)
        {
            Permission = permission;
        }

        public override string GetCaption()
        {
            return "Change password";
        }

        protected override string Permission { get; }

        protected override bool CheckState(BLBase selectedObject)
        {
            var player = (BLBaseSitNGoInfo)selectedObject;
            // The action is disabled once the tournament has reached any of these four statuses;
            // every other status, including ones added later, leaves it enabled.
            return !new[]
            {
                TournamentStatus.CanceledAfter,
                TournamentStatus.CanceledBeforeStart,
                TournamentStatus.Cancelling,
                TournamentStatus.Completed,
            }.Contains(player.Status);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var obj = (BLBaseSitNGoInfo)selectedObject;

            // The tournament's current password is passed along as the starting value for the
            // dialog.
            CallActionLogic(obj.Server, obj.Guid, obj.Password);
        }

        protected static void CallActionLogic(IServer server, BLBaseGUID id, string password)
        {
            // The regular-expression mask from LocalValidityMasks.Password is handed to
            // PasswordService, so the dialog checks new passwords against the same rule as other
            // password fields.
            var passwordMask = LocalValidityMasks.Password.RegExpMask;
            var actionLogic = new ChangeTournamentPasswordActionLogic(server, passwordMask, id, password);
            actionLogic.Call();
        }
    }

    // Window-user logic
    public class ChangeTournamentPasswordActionLogic
    {
        private readonly IServer server;
        private readonly string passwordMask;
        private readonly BLBaseGUID tournamentGuid;
        private readonly string tournamentPassword;

        public ChangeTournamentPasswordActionLogic(IServer server, string passwordMask, BLBaseGUID tournamentGuid, string tournamentPassword)
        {
            this.server = server;
            this.passwordMask = passwordMask;
            this.tournamentGuid = tournamentGuid;
            this.tournamentPassword = tournamentPassword;
        }

        /// <summary>
        /// Each call builds a new set of services and a new window, so no state carries over from
        /// an earlier change.
        /// </summary>
        public void Call()
        {
            var passwordService = new ChangeTournamentPasswordService(server, tournamentGuid, tournamentPassword);
            var dialogService = new PasswordDialogService();
            var passwordDomainRulesService = new PasswordService(passwordMask);
            // The view model receives all three services; only ChangeTournamentPasswordService
            // talks to the server.
            var window = new TournamentPasswordWindow(new ChangeTournamentPasswordViewModel(passwordService, dialogService, passwordDomainRulesService));
            window.Show();
        }
    }

    // Actual logic
    public class ChangeTournamentPasswordService
    {
        private readonly TournamentRepository repository;
        private readonly BLBaseGUID tournamentGuid;

        public ChangeTournamentPasswordService(IServer server, BLBaseGUID tournamentGuid, string password)
        {
            this.tournamentGuid = tournamentGuid;
            Password = password;
            repository = new TournamentRepository(server);
        }

        /// <summary>
        /// Settable so the view model can replace the initial password with the one the user enters
        /// before Save runs.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Builds the args from the stored tournament GUID and the current Password value, awaits
        /// the repository call and returns the result's IsLoaded flag; the UI learns of success
        /// only through that flag.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> Save()
        {
            var args = new BLSetTournamentPasswordArgs
            {
                TouramentId = tournamentGuid,
                TournamentPassword = Password,
            };

            return (await repository.SetTournamentPassword(args)).IsLoaded;
        }
    }
}
