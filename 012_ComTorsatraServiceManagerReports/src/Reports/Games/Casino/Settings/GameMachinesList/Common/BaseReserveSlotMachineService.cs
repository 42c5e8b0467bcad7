/*
 * Holds the starting data for a reserve-slot-machine dialog and the dependencies that subclasses
 * need to save it. The constructor captures the machine id and builds the display name as the
 * machine name followed by its face in parentheses. It also creates a repository and a user search
 * limited to the active player status on the machine's face. The defaults are fixed at 24 hours
 * with reservation checked. Subclasses implement Save and report the result through OnSave.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common
{
    internal abstract class BaseReserveSlotMachineService
    {
        /// <summary>
        /// This is a public delegate that the presenter sets to the view's handler; it stays null
        /// until assigned.
        /// </summary>
        public Action<bool, IReadOnlyList<BLLogicError>> OnSave;

        protected readonly IServer server;

        private readonly int hours;
        private readonly bool reserveForPlayerChecked;
        private readonly string machineName;
        private readonly BLBaseGUID gameMachineId;
        private readonly SlotMachineRepository slotMachineRepository;
        private readonly FindUserByNicknameShortIdService findUserByNicknameOrShortIdService;

        protected BaseReserveSlotMachineService(BLGameMachine gameMachine, IServer server)
        {
            this.server = server;
            gameMachineId = gameMachine.Guid;
            // For example, machine name "Lucky" with face "X" gives "Lucky (X)".
            machineName = gameMachine.MachineName + " (" + gameMachine.Face + ")";
            slotMachineRepository = new SlotMachineRepository(server);

            // Read from the per-server session cache; the active status is the only one passed to
            // the search.
            BLPlayerStatus playerStatusConstants = SessionDataCache.Instance[server].Constants.PlayerStatus;

            findUserByNicknameOrShortIdService = new FindUserByNicknameShortIdService(
                new[] { playerStatusConstants.Active },
                gameMachine.Face, server);

            // These are readonly defaults; the values the user edits come from the view and reach
            // Save as arguments.
            hours = 24;
            reserveForPlayerChecked = true;
        }

        public FindUserByNicknameShortIdService FindUserByNicknameOrShortIdService =>
            findUserByNicknameOrShortIdService;

        protected BLBaseGUID MachineId => gameMachineId;

        public string MachineName => machineName;

        public int Hours => hours;

        public bool ReserveForPlayerChecked => reserveForPlayerChecked;

        public IServer Server => server;

        protected SlotMachineRepository Repository => slotMachineRepository;

        /// <summary>
        /// reserved is the checkbox value, and playerId may be null when no user was picked.
        /// </summary>
        public abstract void Save(bool reserved, BLBaseGUID playerId, int? reservHours);
    }
}
