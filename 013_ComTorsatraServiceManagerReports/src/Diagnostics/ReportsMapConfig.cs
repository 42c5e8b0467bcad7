namespace Com.Torsatra.ServiceManager.ReportsBase.Diagnostics
{
	/// <summary>
	/// Конфист главного окна с картой репортов
	/// </summary>
	internal static class ReportsMapConfig
	{
		/// <summary>
		/// Показывать ли кнопки разрывов групп
		/// </summary>
		internal static bool IsShowSplitters => true;
		/// <summary>
		/// Показывать ли категории
		/// </summary>
		internal static bool IsShowCategories => false;

		/// <summary>
		/// Показывать ли порядок категорий
		/// </summary>
		internal static bool IsShowCategoryOrders => false;

		/// <summary>
		/// Сортировать ли по категориям
		/// </summary>
		internal static bool IsSortByCategories => false;

		/// <summary>
		/// Показывать ли неиспользуемые определения
		/// </summary>
		internal static bool IsShowUnusedTypes => false;

		/// <summary>
		/// Компактный вариант
		/// </summary>
		internal static bool IsMinimalistic => false;
	}
}
