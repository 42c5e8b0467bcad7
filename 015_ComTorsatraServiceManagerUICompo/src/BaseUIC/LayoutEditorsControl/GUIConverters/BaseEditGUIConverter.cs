/*
 * Base for DevExpress editor converters: tooltips go straight to the editor, and NULL_TEXT is the
 * shared placeholder for empty values.
 */
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	public abstract class BaseEditGUIConverter<V, T> : BaseGUIConverter<V, T>
		where T : BaseEdit
	{
		public override void SetTooltip(string tooltip)
		{
			control.ToolTip = tooltip;
		}

        protected static string NULL_TEXT = Properties.Resources.NULL_TEXT;
    }
}
