/*
 * Test-only tree action that asks the current controller to load every report of its explorer.
 * Each exception that comes back is passed to asynchronous error handling, and start and finish
 * are traced.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
	/// <summary>
	/// Action выполняет загрузку всех репортов в Explorer
	/// </summary>
	class LoadAllReportsTestAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Load all reports (Test mode)";
		}

		protected override string Permission => "SM_APPLICATION_START";

		public override bool IsTestOnly()
		{
			return true;
		}

		public override ActionState CheckActionState(ActionArgs args)
		{
			// Enabled only on the root node of an authorized server.
			if (!args.Controller.CurrentServer.IsAuthorized || !args.Controller.CurrentNode.TreeNode.IsRootNode)
			{
				return ActionState.Disabled;
			}

			return ActionState.Normal;
		}

		protected override void Execute(IController controller)
		{
			MessageHelper.LogGUITrace("Load All Reports for " + controller.ExplorerName + " - started");

			// The cast assumes the controller is a BLControllerBase.
			var blController = (BLControllerBase) controller;

			foreach (Exception ex in blController.LoadAllReports())
			{
				MessageHelper.ProcessErrorAsync(ex);
			}

			// The finished message is logged even when errors were returned.
			MessageHelper.LogGUITrace("Load All Reports for " + controller.ExplorerName + " - finished successfully");
		}

		protected override void Execute(IServer server)
		{
		}
	}
}
