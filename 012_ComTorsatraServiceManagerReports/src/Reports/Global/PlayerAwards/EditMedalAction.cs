namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using Com.Torsatra.ServiceManager.ReportsBase;

	using Logging;
	using BizLogic;

	/// <summary>
	/// Вызывает форму редактирования медали
	/// </summary>
	internal class EditMedalAction : SingleSelectionAction
	{
		#region Реализация MenuActionBase

		/// <summary>
		/// Возвращает название пункта меню
		/// </summary>
		public override string GetCaption()
		{
			return "Edit medal";
		}
		#endregion

		#region Реализация BaseAction
		/// <summary>
		/// Возвращает право на операцию
		/// </summary>
		protected override string Permission
		{
			get { return "Edit medal"; }
		}

		/// <summary>
		/// Задает действие для данной команды
		/// </summary>
		/// <param name="selectedObject"></param>
		protected override void Execute(BLBase selectedObject)
		{
			// Only the GUID and server are passed on; the medal is reloaded from the server and
			// not taken from the grid row.
			new EditMedalActionLogic(selectedObject.Guid, selectedObject.Server).Call();
		}
		#endregion
	}
}
