/*
 * Builds descriptions of casino service calls for slot machines. Each description is a
 * MethodCallInfo pairing a method id with its argument array and the type expected back, and
 * nothing is sent here. The server goes to BaseRepository. Enabling and disabling share
 * SET_SLOT_MACHINE_ENABLED and differ in the boolean flag and the third argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	class SlotMachineRepository : BaseRepository
	{
		public SlotMachineRepository(IServer server) : base(server)
		{
		}

		public MethodCallInfo CountsSlotMachine()
		{
			return new MethodCallInfo(MethodIdCM.COUNTS_SLOT_MACHINE,
										new object[] { },
										typeof(BLSlotMachineCounts));
		}

		/// <summary>
		/// reservHours is passed through as given, with no range check here.
		/// </summary>
		public MethodCallInfo ReserveAllSlotMachines(int reservHours)
		{
			return new MethodCallInfo(MethodIdCM.RESERVE_ALL_MACHINES,
										new object[] { reservHours },
										typeof(BLGameMachine));
		}

		public MethodCallInfo ReservSlotMachine(BLReservSlotMachineArgs gameMachineArgs)
		{
			return new MethodCallInfo(MethodIdCM.RESERV_SLOT_MACHINE,
										new object[] { gameMachineArgs.CreateTransport() },
										typeof(BLGameMachine));
		}

		public MethodCallInfo EnableSlotMachine(BLBaseGUID slotMachineId, BLReservSlotMachineArgs gameMachineArgs)
		{
			// A null gameMachineArgs sends null as the third argument, the same value
			// DisableSlotMachine sends.
			return new MethodCallInfo(MethodIdCM.SET_SLOT_MACHINE_ENABLED,
										new object[] { slotMachineId, true, gameMachineArgs?.CreateTransport() },
										typeof(BLGameMachine));
		}

		public MethodCallInfo DisableSlotMachine(BLBaseGUID slotMachineId)
		{
			return new MethodCallInfo(MethodIdCM.SET_SLOT_MACHINE_ENABLED,
										new object[] { slotMachineId, false, null },
										typeof(BLGameMachine));
		}
	}
}
