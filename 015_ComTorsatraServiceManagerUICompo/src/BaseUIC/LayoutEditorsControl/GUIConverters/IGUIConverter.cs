using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	/// <summary>
	/// The editor of one property in a layout: its control, its untyped value and the event raised
	/// when the user edits it.
	/// </summary>
	public interface IGUIConverter
	{
		Control Control { get; }

		object Value { get; set; }

		void SetTooltip(string tooltip);

		event EventHandler EditValueChanged;
	}
}
