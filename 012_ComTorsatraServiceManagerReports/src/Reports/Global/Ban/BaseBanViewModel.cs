/*
 * Shared view model for the ban and unban dialogs. The constructor reduces the selected rows to
 * distinct entity IDs, counts the rows and the distinct players, and picks one of three targets.
 * That target decides which panel shows and how captions read. Load runs after construction: it
 * fills texts from the first row and from the subclass hooks, then refreshes all bindings. Save
 * runs the subclass's service call and passes the result to OnExecuteCompleted, which shows
 * returned errors and closes the window.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal abstract class BaseBanViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// Initial value that Load puts into MinutesCount.
        /// </summary>
        private const int DEFAULT_BUN_MINUTES_COUNT = 10;

        /// <summary>
        /// Selected rows. Load reads the first one, so the list must not be empty when Load runs,
        /// or First throws.
        /// </summary>
        private readonly IReadOnlyList<DataForBanUnbanAction> tableInfos;
        protected readonly BanUnbanService service;
        /// <summary>
        /// Distinct entity IDs of the selected rows, which subclasses pass to their service calls.
        /// </summary>
        protected readonly ICollection<BLBaseGUID> entityIds;
        protected readonly OperationTargetEnum operationTarget;
        /// <summary>
        /// Ban record the dialog was opened for. It can be null, which UnbanViewModel tests before
        /// showing its tooltip.
        /// </summary>
        protected readonly BLBanInfo banInfo;


        private bool isKick;

        private bool payPrize;

        private string comment;

        private int minutesCount;

        /// <summary>
        /// Hooks each concrete dialog supplies. Load calls the text hooks once, and Save calls
        /// ExecuteActionTask.
        /// </summary>
        protected abstract WebDocPage GetHelpWebPage();

        protected abstract string GetOperationText();

        protected abstract string GetOperationMessageHeader();

        protected abstract string GetTooltipText();

        protected abstract Task<AsyncCallEventArgs> ExecuteActionTask();

        protected BaseBanViewModel(BanUnbanService service, IReadOnlyList<DataForBanUnbanAction> tableInfos, BLBanInfo banInfo)
        {
            this.tableInfos = tableInfos;
            this.banInfo = banInfo;
            this.service = service;
            // Duplicate entity IDs collapse here, so each entity is sent once even when several
            // rows point to it.
            entityIds = tableInfos.Select(table => table.EntityId).Distinct().ToList();
            // Counts rows, not distinct entities.
            CountOfEnvironment = tableInfos.Count;
            PlayersCount = tableInfos.Select(table => table.PlayerId).Distinct().Count();

            // Order matters because a single row wins over a single player. Three rows of one
            // player give SingleUser, three rows of two players give MultipleUser, and zero rows
            // fall through to MultipleUser.
            if (tableInfos.Count == 1)
            {
                operationTarget = OperationTargetEnum.SingleTable;
            }
            else if (PlayersCount == 1)
            {
                operationTarget = OperationTargetEnum.SingleUser;
            }
            else
            {
                operationTarget = OperationTargetEnum.MultipleUser;
            }

            // Defaults for table dialogs. The tournament unban dialog overwrites both in its own
            // constructor, which runs after this one.
            Pretext = "on";

            EnvironmentType = "tables";
        }

        public ICommand OpenHelpCommand { get; set; }
        
        public int CountOfEnvironment { get; }
        public int PlayersCount { get; }
        public bool BanVisible { get; set; }
        public bool IsTournamentStarted { get; set; }

        public bool BanInTournamentVisible { get; set; }

        public bool OperationTooltipVisible { get; set; }

        public string Pretext { get; protected set; }

        public string EnvironmentType { get; protected set; }

        public string Caption { get; private set; }

        public string PlayerLogin { get; private set; }

        public string EnvironmentName { get; private set; }

        public string OperationMessage { get; private set; }
        public string OperationTooltipText { get; private set; }
        public string KickOperationTooltipText { get; private set; }

        public string SaveButtonCaption { get; private set; }

        public int MinutesCount
        {
            get => minutesCount;
            set => SetPropertyValue(ref minutesCount, value);
        }

        public string Comment
        {
            get => comment;
            set => SetPropertyValue(ref comment, value);
        }

        public bool IsKick
        {
            get => isKick;
            set
            {
                // A change to kick re-runs the minutes check, because a kick allows a count below
                // one.
                if (SetPropertyValue(ref isKick, value))
                {
                    Validate("MinutesCount");
                }
            }
        }

        public bool PayPrize
        {
            get => payPrize;
            set => SetPropertyValue(ref payPrize, value);
        }

        /// <summary>
        /// Exactly one of these three flags is true, matching the target set in the constructor.
        /// MultiTableVisible corresponds to SingleUser.
        /// </summary>
        public bool SingleTableVisible { get { return operationTarget == OperationTargetEnum.SingleTable; } }
        public bool MultiTableVisible { get { return operationTarget == OperationTargetEnum.SingleUser; } }
        public bool MultiUserVisible => operationTarget == OperationTargetEnum.MultipleUser;

        public void Load()
        {
            DataForBanUnbanAction first = tableInfos.First();
            PlayerLogin = first.PlayerLogin;
            // Wraps the name in quotes, so Table 5 becomes 'Table 5' in the caption.
            EnvironmentName = "'" + first.EnvironmentName + "'";
            MinutesCount = DEFAULT_BUN_MINUTES_COUNT;
            // Built after PlayerLogin and EnvironmentName, because the append methods read both.
            Caption = GetCaption();
            SaveButtonCaption = GetSaveButtonCaption();
            OperationMessage = GetOperationMessageHeader();
            OperationTooltipText = GetTooltipText();
            KickOperationTooltipText = GetKickOperationTooltipText();
            // The help page is resolved and opened only when the command runs.
            OpenHelpCommand = new DelegateCommand(() => GetHelpWebPage().Open(service.WebDocPageUrl));
            // The window binds before it calls Load, and the texts above do not notify, so every
            // binding is refreshed once here.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Empty by default, and a subclass can override it to supply kick tooltip text.
        /// </summary>
        protected virtual string GetKickOperationTooltipText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Only MinutesCount is checked, and a value below one is an error unless kick is set. For
        /// example, 0 with kick off yields the error, while 0 with kick on passes.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == "MinutesCount" && MinutesCount < 1 && !IsKick)
            {
                yield return new ValidationError(Resources.ERR_BAN_MINUTES_NULL, false);
            }
        }

        /// <summary>
        /// The caption is "Unban players" when several users are selected and "Unban player"
        /// otherwise.
        /// </summary>
        private string GetSaveButtonCaption()
        {
            string caption = GetOperationText() + " player";

            if (MultiUserVisible)
            {
                caption += "s";
            }

            return caption;
        }

        /// <summary>
        /// The caption is the operation text followed by the target wording. For one row it ends
        /// with the login, "on" and the quoted environment name; for many players it ends in
        /// "selected players".
        /// </summary>
        private string GetCaption()
        {
            string caption = GetOperationText() + " ";
            switch (operationTarget)
            {
                case OperationTargetEnum.SingleTable:
                    caption += GetAppendForSingleTable();
                    break;
                case OperationTargetEnum.SingleUser:
                    caption += GetAppendForSingleUser();
                    break;
                case OperationTargetEnum.MultipleUser:
                    caption += GetAppendForMultiUser();
                    break;
            }

            return caption;
        }

        protected virtual string GetAppendForSingleTable()
        {
            return PlayerLogin + " on " + EnvironmentName;
        }

        protected virtual string GetAppendForSingleUser()
        {
            return PlayerLogin + " on tables";
        }

        private string GetAppendForMultiUser()
        {
            return "selected players";
        }

        /// <summary>
        /// Awaits the subclass's service call, then hands the result to the completion step.
        /// </summary>
        protected override async Task Save()
        {
            AsyncCallEventArgs args = await ExecuteActionTask();
            OnExecuteCompleted(args);
        }

        /// <summary>
        /// Every returned object must be a BLBanError or the cast throws. All errors are shown
        /// together, and the window closes whether or not there were errors.
        /// </summary>
        protected virtual void OnExecuteCompleted(AsyncCallEventArgs args)
        {
            if (args.Objects != null && args.Objects.Count > 0)
            {
                var errors = args.Objects.Cast<Reports.Users.Player.FraudControl.BanList.BLBanError>().ToList();
                service.ShowBanErrorMessage(errors);
            }

            Close();
        }
    }
}
