/*
 * Resets the single game machine selected in a list, under the "Reset casino game machine"
 * permission. If the selected object's server has the DANISH_SLOT feature, the reset call starts
 * at once with the object's Guid. Otherwise a confirmation form names the machine, and the call
 * carrying the machine object is only started when the form's OnReset runs.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	class ResetGameMachineAction : SingleSelectionAction
	{
		public override String GetCaption()
		{
			return "Reset game machine";
		}

		protected override String Permission
		{
			get
			{
				return "Reset casino game machine";
			}
		}

		protected override void Execute(BLBase selectedObject)
		{
			if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.DANISH_SLOT), selectedObject.Server, null))
			{
				new CasinoServiceMethodCall(MethodIdCM.RESET_SLOT_MACHINE, new Object[] { selectedObject.Guid }, selectedObject.Server).StartAsync();
			}
			else
			{
				// In this branch the selected object must be a BLGameMachine, or the explicit cast
				// throws InvalidCastException before any form appears.
				var machine = (BLGameMachine)selectedObject;
				var resetForm = new Casino.Common.ResetGameMachineForm();
				resetForm.Text = GetCaption();
				resetForm.WarningText = String.Format(Resources.RESET_GAME_MACHINE_WARNING, machine.MachineName);
				resetForm.OnReset = () =>
				{
					new CasinoServiceMethodCall(MethodIdCM.RESET_SLOT_MACHINE, new Object[] { machine }, machine.Server).StartAsync();
				};
				resetForm.Show();
			}
		}
	}
}
