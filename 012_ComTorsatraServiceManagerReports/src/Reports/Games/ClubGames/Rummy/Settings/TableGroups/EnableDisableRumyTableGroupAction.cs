/*
 * Shared logic for enabling and disabling a table group, parameterized by the target state and the
 * confirmation question. The subclasses only supply these two values, a caption and a permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	internal abstract class EnableDisableRumyTableGroupAction : SingleSelectionAction
	{
		private readonly bool enabled;
		private readonly string question;

		protected EnableDisableRumyTableGroupAction(bool enabled, string question)
		{
			this.enabled = enabled;
			this.question = question;
		}

		/// <summary>
		/// The action is offered only when the group's current state differs from the target. For
		/// example, Enable is available only for a disabled group.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			return ((BLRummyTableGroup)selectedObject).Active != enabled;
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLRummyTableGroup rummyTableGroup = (BLRummyTableGroup)selectedObject;
			// A full copy of the group is sent with only Active changed. It is built before the
			// question is asked, so answering No simply discards it.
			BLNewRummyTableGroup newTableGroup = new BLNewRummyTableGroup(rummyTableGroup)
			{
				Active = enabled
			};

			// Only an explicit No stops the action; any other result goes on. StartAsync is not
			// awaited here, so the method returns before the server call finishes.
			if (MessageHelper.ShowQuestionMessage(question) == DialogResult.No) return;

			CasinoServiceMethodCall method = new CasinoServiceMethodCall(MethodIdCM.SET_RUMMY_TABLE_GROUP_STATUS,
				new object[] { newTableGroup }, rummyTableGroup.Server);
			method.StartAsync();
		}
	}
}
