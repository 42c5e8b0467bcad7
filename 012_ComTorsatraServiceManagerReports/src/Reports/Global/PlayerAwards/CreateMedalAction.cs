namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System.Windows.Forms;

	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.Reports.Common;

	using Logging;
	using BizLogic;

	/// <summary>
	/// Вызывает форму создания медали.
	/// </summary>
	internal class CreateMedalAction : ServerTreeAction
	{
		#region Реализация BaseAction
		/// <summary>
		/// Возвращает право на операцию
		/// </summary>
		protected override string Permission
		{
			// Must match a permission name granted to staff, or the menu item is not available.
			get { return "Create medal"; }
		}
		#endregion

		#region Реализация MenuActionBase

		/// <summary>
		/// Возвращает название пункта меню
		/// </summary>
		public override string GetCaption()
		{
			return "Create medal";
		}

		/// <summary>
		/// Задает действие для данной команды
		/// </summary>
		protected override void Execute(IServer server)
		{
			// Runs from the server tree with no selection; the server passed in is the node's
			// server.
			new CreateMedalActionLogic(server).Call();
		}
		#endregion
	}
}
