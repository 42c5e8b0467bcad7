/*
 * Keeps a snapshot of the machine's status, status id, player and reservation end, taken at
 * construction, and carries out the save. Save builds either reservation arguments (player and
 * hours) or free arguments, hooks a completion handler that records logic errors, and runs the
 * call through MethodsSerialCall. That call reports to SaveCompleted, which raises OnSave with the
 * load flag and whatever errors were recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common;
using Com.Torsatra.ServiceManager.Utils;
using NodaTime;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve
{
    internal class ReserveSlotMachineService : BaseReserveSlotMachineService
    {
        /// <summary>
        /// Null when the last call returned no logic errors; otherwise it holds its own copy of the
        /// error list.
        /// </summary>
        private IReadOnlyList<BLLogicError> saveErrors;

        public ReserveSlotMachineService(BLGameMachine gameMachine, Com.Torsatra.ServiceManager.BizLogic.IServer server) :
            base(gameMachine, server)
        {
            var constants = SessionDataCache.Instance[server].Constants;

            this.Status = gameMachine.Status.ToString();
            this.GameMachineStatuses = constants.GameMachineStatus;
            this.StatusId = gameMachine.StatusId;
            this.Player = gameMachine.Player;

            // DateTime.MinValue marks no reservation, and ReservedUntil then stays null. Otherwise
            // the time is converted to local time and formatted with "G", the current culture's
            // general date and long time.
            if (gameMachine.ReservedUntil != DateTime.MinValue)
            {
                this.ReservedUntil = TimeZoneManager.Instance.GetLocal(gameMachine.ReservedUntil).ToString("G");
            }
        }

        public string Status { get; }
        public string ReservedUntil { get; }
        /// <summary>
        /// Null when the machine has no player.
        /// </summary>
        public string PlayerNickName => this.Player?.Nickname;

        public Reports.Users.Common.BLGamer Player { get; }
        public BLBaseGUID StatusId { get; }
        public ServerConstants.BLGameMachineStatus GameMachineStatuses { get; }

        public override void Save(bool reserved, BLBaseGUID playerId, int? reservHours)
        {
            // Free arguments carry only the machine id, so playerId and reservHours are ignored
            // when reserved is false.
            var args = reserved ? new BLReservSlotMachineArgs(this.MachineId, playerId, reservHours) : new BLReservSlotMachineArgs(this.MachineId);

            var reservSlotMachine = this.Repository.ReservSlotMachine(args);

            reservSlotMachine.OnComplete += this.ReserveSlotMachineCompleted;

            new MethodsSerialCall(this.server, this.SaveCompleted, new[] { reservSlotMachine }).Call();
        }

        private void ReserveSlotMachineCompleted(AsyncCallEventArgs args)
        {
            // An empty error sequence becomes null, so OnSave receivers get null rather than an
            // empty list.
            this.saveErrors = args.LogicErrors.Any()
                ? new List<BLLogicError>(args.LogicErrors)
                : null;
        }

        private void SaveCompleted(bool isLoaded)
        {
            this.OnSave?.Invoke(isLoaded, this.saveErrors);
        }
    }
}
