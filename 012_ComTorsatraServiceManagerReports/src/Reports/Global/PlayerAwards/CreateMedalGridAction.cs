namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Logging;

	/// <summary>
	/// Вызывает форму создания медали.
	/// </summary>
	internal class CreateMedalGridAction : SingleSelectionAction
	{
		#region Реализация MenuActionBase

		/// <summary>
		/// Возвращает название пункта меню
		/// </summary>
		public override string GetCaption()
		{
			return "Create medal";
		}
		#endregion

		#region Реализация BaseAction
		/// <summary>
		/// Возвращает право на операцию
		/// </summary>
		protected override string Permission
		{
			get { return "Create medal"; }
		}
		#endregion

		/// <summary>
		/// Задает действие для данной команды
		/// </summary>
		protected override void Execute(BLBase selectedObject)
		{
			// The selected row only supplies the server; its values are not copied into the new
			// medal.
			new CreateMedalActionLogic(selectedObject.Server).Call();
		}
	}
}
