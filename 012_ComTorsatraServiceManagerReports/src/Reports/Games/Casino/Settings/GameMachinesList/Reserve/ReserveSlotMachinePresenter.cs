/*
 * Drives the reserve dialog from the machine snapshot held by the service. During Init, a free
 * machine gets its status text and the Free radio. Any other status makes it fetch the current
 * player from the server asynchronously, write an occupied or reserved status line and preselect
 * that player in the inherited finder. Each finder selection change toggles the warning icon,
 * which shows only when the picked player differs from the machine's current one.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;
using Com.Torsatra.ServiceManager.Utils;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve
{
    internal class ReserveSlotMachinePresenter : BaseReserveSlotMachinePresenter
    {
        private readonly ReserveSlotMachineForm view;
        private readonly ReserveSlotMachineService reserveSlotMachineService;
        private string status;
        private BLBaseGUID statusId;
        private ServerConstants.BLGameMachineStatus gameMachineStatuses;

        /// <summary>
        /// Registering with the view here gives the form's handlers a target, and the subscription
        /// wires the warning to selection changes.
        /// </summary>
        public ReserveSlotMachinePresenter(ReserveSlotMachineService reserveSlotMachineService,
            ReserveSlotMachineForm view) : base(reserveSlotMachineService, view)
        {
            this.reserveSlotMachineService = reserveSlotMachineService;
            this.view = view;

            view.SetPresenter(this);
            findUserPresenter.SelectionChanged += this.OnChangePlayer;
        }

        protected override void Init()
        {
            base.Init();
            this.statusId = this.reserveSlotMachineService.StatusId;
            this.gameMachineStatuses = this.reserveSlotMachineService.GameMachineStatuses;
            this.status = this.reserveSlotMachineService.Status;

            // Equals compares the status id by value; Free skips the server lookup entirely.
            if (this.statusId.Equals(this.gameMachineStatuses.Free))
            {
                this.view.SetStatus(this.status);
                this.view.ReserveForPlayerChecked = false;
            }
            else
            {
                this.SetStatusAndSelectUser();
            }
        }

        /// <summary>
        /// Being async void, Init returns before this finishes, so the status line and the
        /// preselected player appear later.
        /// </summary>
        private async void SetStatusAndSelectUser()
        {
            var userTypes = SessionDataCache.Instance[this.reserveSlotMachineService.Server].Constants.UserTypes;

            var userIds = new Reports.Users.Common.BLUserIds(this.reserveSlotMachineService.Player.UserId,
                userTypes.Player);

            // Asks the server for the user by id and player type and takes the first result. With
            // no match, nothing is shown or selected.
            var foundPlayer = CollectionUtils.GetFirstElement<Reports.Users.Common.BLUser>((await CommManagers.SimplifiedServiceCall.AsyncCallTask(
                    CommManagers.MethodIdCM.GET_USER_BY_ID, this.reserveSlotMachineService.Server, new object[] { userIds.CreateTransport() },
                    typeof(Reports.Users.Common.BLPlayer))).Objects);

            if (foundPlayer is null)
                return;

            // Statuses other than Occupied and Reserved write no status line but still preselect
            // the player.
            if (this.statusId.Equals(this.gameMachineStatuses.Occupied))
            {
                this.view.SetOccupiedStatus(this.reserveSlotMachineService.PlayerNickName, foundPlayer.FullName);
            }
            else if (this.statusId.Equals(this.gameMachineStatuses.Reserved))
            {
                this.view.SetReservedStatus(this.reserveSlotMachineService.PlayerNickName, foundPlayer.FullName,
                    this.reserveSlotMachineService.ReservedUntil);
            }

            this.findUserPresenter.Select(new FindUserByNicknameOrShortId.FoundUserByNicknameOrShortIdRow(foundPlayer));
        }

        private void OnChangePlayer()
        {
            var player = this.reserveSlotMachineService.Player;
            var newPlayer = this.findUserPresenter.Selected;

            // Example: the machine holds player A. Picking B shows the warning, while picking A,
            // clearing the pick, or a machine with no player hides it.
            var show = player is not null && newPlayer is not null && !player.Guid.Equals(newPlayer.User.Guid);

            this.view.ShowWarning(show);
        }
    }
}
