namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Logging;

	/// <summary>
	/// Награда игрока для вкладки информации об игроке
	/// </summary>
	[ClassVersion("1.1")]
	internal class BLPlayerAwardForPlayer : BLPlayerAward
	{
		#region Конструкторы

		/// <summary>
		/// Конструктор, разрешающий создавать объект по умолчанию.
		/// </summary>
		protected BLPlayerAwardForPlayer()
		{
		}

		/// <summary>
		/// Обычный конструктор.
		/// </summary>
		protected BLPlayerAwardForPlayer(TPlayerAward award, IServer server)
			: base(award, server)
		{
		}
		#endregion

		#region Реализация BLReportBase

		/// <summary>
		/// Возвращает порядок вывода свойств
		/// </summary>
		public override string[] GetOrderProperties()
		{
			// Face is left out since the tab is already about one player; the rest follows the
			// base order.
			return new string[]
				{
					"ShortId",
					"PlayerLink",
					"Medal",
					"Grantee",
					"Date",
					"Comment"
				};
		}
		#endregion
	}
}
