using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	/// <summary>
	/// How a date editor is shown: read-only, in a card, with a required From value; the values
	/// combine.
	/// </summary>
	[Flags]
	public enum DateTimeGuiConverterOptions
	{
		None = 0,
		IsReadOnly = 1,
		IsCardView = 2,
		FromValueRequired = 4
	}
}
