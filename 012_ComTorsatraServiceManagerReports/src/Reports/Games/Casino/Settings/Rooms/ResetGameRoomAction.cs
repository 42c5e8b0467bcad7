/*
 * Resets the machines of one selected game room. It casts the selection to BLGameRoom and opens a
 * ResetGameMachineForm whose warning text includes the room name.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
	internal class ResetGameRoomAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Reset game room";
		}

		protected override string Permission => "Reset casino game room";

		protected override void Execute(BLBase selectedObject)
		{
			BLGameRoom room = (BLGameRoom)selectedObject;
			new ResetGameMachineForm
			{
				Text = GetCaption(),
				WarningText = string.Format(Resources.RESET_GAME_ROOM_WARNING, room.Name),
				OnReset = delegate
				{
					// Runs only through the form's OnReset. It starts RESET_ROOM_MACHINES
					// asynchronously with the room's Guid on the room's own server, without
					// waiting for a result.
					new CasinoServiceMethodCall(MethodIdCM.RESET_ROOM_MACHINES, new object[1]
					{
						room.Guid
					}, room.Server).StartAsync();
				}
			}.Show();
		}
	}
}
