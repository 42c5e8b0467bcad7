/*
 * Service layer for the ban dialogs. The constructor reads the active ban status, the
 * kick-from-tournament ban type and the help page base URL for one server from the session cache,
 * then creates a repository for that server. The ban and unban methods pack their ids and options
 * into the matching argument object and return the repository task unchanged. The other members
 * show server errors as warnings and work out how much of a ban remains.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BanUnbanService
    {
        private readonly BanUnbanRepository repository;

        public BanUnbanService(IServer server)
        {
            var constants = SessionDataCache.Instance[server].Constants;
            ActiveBanStatus = constants.BanStatuses.Active;
            KickFromTournamentBanType = constants.BanTypes.KickFromTournament;
            WebDocPageUrl = new WebDocPageUrl(server.Url);

            repository = new BanUnbanRepository(server);
        }

        public BLBaseGUID ActiveBanStatus { get; }

        public BLBaseGUID KickFromTournamentBanType { get; }

        public WebDocPageUrl WebDocPageUrl { get; }

        /// <summary>
        /// Each error becomes one line of a single warning box with an OK button. An empty list
        /// still shows an empty box, and a null list throws.
        /// </summary>
        public void ShowBanErrorMessage(IReadOnlyList<BLBanError> errors)
        {
            if (errors == null)
            {
                throw new ArgumentNullException(nameof(errors));
            }

            var builder = new StringBuilder();

            foreach (BLBanError error in errors)
            {
                builder.AppendLine(error.GetDetailedText());
            }

            string text = builder.ToString();
            MessageHelper.ShowWarningMessage(text, MessageBoxButtons.OK);
        }

        public void ShowUnbanErrorMessage(BLUnbanError error)
        {
            if (error == null)
            {
                throw new ArgumentNullException(nameof(error));
            }

            string text = error.GetDetailedText();
            MessageHelper.ShowWarningMessage(text, MessageBoxButtons.OK);
        }

        public static DateTime GetLocalDateTime(DateTime date)
        {
            return TimeZoneManager.Instance.GetLocal(date);
        }

        /// <summary>
        /// Minutes left equals the ban length minus the rounded minutes elapsed since the local ban
        /// time. Example: a 30 minute ban set 12 minutes ago gives 18. A null Minutes counts as 0,
        /// so the result is then zero or negative.
        /// </summary>
        public static int GetBanMinutesLeft(BLBanInfo ban)
        {
            DateTime localBanDate = GetLocalDateTime(ban.BanDate);
            TimeSpan passed = TimeZoneManager.Instance.GetLocalNow() - localBanDate;

            return ban.Minutes.GetValueOrDefault() - Convert.ToInt32(passed.TotalMinutes);
        }

        /// <summary>
        /// A null ban is never active. A kick-from-tournament ban is active regardless of time; any
        /// other ban is active while minutes remain.
        /// </summary>
        public bool IsActiveBan(BLBanInfo ban)
        {
            if(ban == null)
            {
                return false;
            }

            return Equals(ban.Type, KickFromTournamentBanType) || GetBanMinutesLeft(ban) > 0;
        }
        
        /// <summary>
        /// Only a single table target reads banInfo, and there it must not be null; other targets
        /// get the generic replace text.
        /// </summary>
        public string GetNewBanTooltipText(BLBanInfo banInfo, OperationTargetEnum operationTarget)
        {
            if (operationTarget != OperationTargetEnum.SingleTable)
            {
                return " Existing bans will be replaced";
            }

            if(Equals(banInfo.Type, KickFromTournamentBanType))
            {
                return " Player was kicked, existing ban will be replaced";
            }
            
            // The end is BanDate plus Minutes (0 when null), measured against DateTime.UtcNow. The
            // int cast truncates, so 17.8 minutes left shows as 17.
            DateTime localBanDate = banInfo.BanDate.AddMinutes(banInfo.Minutes ?? 0);
            var left =(int)localBanDate.Subtract(DateTime.UtcNow).TotalMinutes;
            return String.Format(" Existing ban ({0} min left) will be replaced", left);
        }

        /// <summary>
        /// entityIds here are game session ids.
        /// </summary>
        public Task<AsyncCallEventArgs> BanPlayerOnTable(ICollection<BLBaseGUID> entityIds, string message, int minutes)
        {
            var args = new BLBanPlayerOnTableArgs
            {
                GameSessionGuids = entityIds, Message = message, Minutes = minutes
            };
            return repository.BanPlayerOnTable(args);
        }

        /// <summary>
        /// entityIds here are ids of existing bans to be replaced.
        /// </summary>
        public Task<AsyncCallEventArgs> IssueNewBanOnTable(ICollection<BLBaseGUID> entityIds, string message, int minutes)
        {
            var args = new BLIssueNewBanOnTableArgs
            {
                BanGuids = entityIds, Message = message, Minutes = minutes
            };
            return repository.NewBanPlayerOnTable(args);
        }

        public Task<AsyncCallEventArgs> UnbanPlayerOnTable(ICollection<BLBaseGUID> entityIds, string message)
        {
            var args = new BLUnbanPlayerOnTableArgs
            {
                BanGuids = entityIds, Comment = message
            };
            return repository.UnbanPlayerOnTable(args);
        }

        /// <summary>
        /// entityIds here are tournament player ids.
        /// </summary>
        public Task<AsyncCallEventArgs> BanPlayerInTournament(ICollection<BLBaseGUID> entityIds, string message,
            int minutes, bool kick, bool payPrize)
        {
            var args = new BLBanPlayerInTournamentArgs
            {
                TournamentPlayersGuids = entityIds,
                Message = message,
                Minutes = minutes,
                Kick = kick,
                PayPrize = payPrize
            };
            return repository.BanPlayerInTournament(args);
        }

        public Task<AsyncCallEventArgs> IssueNewBanInTournament(ICollection<BLBaseGUID> entityIds, string message,
            int minutes, bool kick, bool payPrize)
        {
            var args = new BLIssueNewBanInTournamentArgs
            {
                BanGuids = entityIds,
                Message = message,
                Minutes = minutes,
                Kick = kick,
                PayPrize = payPrize
            };
            return repository.NewBanPlayerInTournament(args);
        }

        public Task<AsyncCallEventArgs> UnbanPlayerInTournament(ICollection<BLBaseGUID> entityIds, string message)
        {
            var args = new BLUnbanPlayerinTournamentArgs
            {
                BanGuids = entityIds,
                Comment = message
            };
            return repository.UnbanPlayerInTournament(args);
        }
    }
}
