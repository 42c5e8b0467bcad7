/*
 * Deletes the medal selected in the medal list after the user confirms. Execute casts the
 * selection to BLMedalListItem and asks a yes/no question naming the medal. Only on Yes does it
 * send DELETE_MEDAL with the medal's GUID asynchronously. No completion handler is passed, so this
 * class does nothing when the call finishes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System.Windows.Forms;

	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.CommManagers;
	using Com.Torsatra.ServiceManager.Helpers;
	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Properties;

	using Logging;

	/// <summary>
	/// Удаляет выбранную медаль
	/// </summary>
	internal class DeleteMedalAction : SingleSelectionAction
	{
		#region Реализация MenuActionBase

		/// <summary>
		/// Возвращает название пункта меню
		/// </summary>
		public override string GetCaption()
		{
			return "Delete";
		}

		#endregion

		#region Реализация BaseAction

		/// <summary>
		/// Возвращает право на операцию
		/// </summary>
		protected override string Permission
		{
			get { return "Delete medal"; }
		}

		/// <summary>
		/// Задает действие для данной команды
		/// </summary>
		/// <param name="selectedObject"></param>
		protected override void Execute(BLBase selectedObject)
		{
			Logger.WriteStart();

			// The selection must be a BLMedalListItem; any other BLBase here throws
			// InvalidCastException.
			BLMedalListItem medal = (BLMedalListItem)selectedObject;

			// Any answer other than Yes, including closing the dialog, returns without contacting
			// the server.
			if (MessageHelper.ShowQuestionMessage(string.Format(Resources.Q_DELETE_MEDAL, medal.Name)) != DialogResult.Yes)
				return;

			SimplifiedServiceCall.AsyncCall(
				MethodIdCM.DELETE_MEDAL,
				medal.Server,
				new object[] { TLConverter.PrepareGuid((BLBaseGUID)medal.Guid) }
				);

			Logger.WriteEnd();
		}
		#endregion
	}
}
