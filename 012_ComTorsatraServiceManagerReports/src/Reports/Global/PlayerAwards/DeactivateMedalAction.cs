namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using Com.Torsatra.ServiceManager.BizLogic;

	using Logging;

	/// <summary>
	/// Активирует или деактивирует медаль (зависит от статуса).
	/// </summary>
	internal class DeactivateMedalAction : ActivateDeactivateMedalAction
	{

		#region Конструкторы

		/// <summary>
		/// Passing false makes the base action deactivate the medal.
		/// </summary>
		public DeactivateMedalAction()
			: base(false)
		{
		}

		#endregion

		#region Реализация ActivateDeactivateMedalAction

		public override string GetCaption()
		{
			return "Deactivate medal";
		}
		#endregion

		/// <summary>
		/// Возвращает право на операцию
		/// </summary>
		protected override string Permission
		{
			get
			{
				// Shares one permission with activation.
				return "Activate/deactivate medal";
			}
		}
	}
}
