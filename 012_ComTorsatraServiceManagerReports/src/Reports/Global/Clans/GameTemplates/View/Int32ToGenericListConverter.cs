using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.View
{
	/// <summary>
	/// Closes the generic list converter over int, so the game template window can bind the chosen
	/// seat counts from XAML.
	/// </summary>
	internal class Int32ToGenericListConverter : ListOfObjectToGenericListConverter<int>
	{
	}
}
