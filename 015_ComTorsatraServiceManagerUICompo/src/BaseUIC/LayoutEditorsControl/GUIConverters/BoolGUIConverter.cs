/*
 * Shows a bool as a check box captioned with the given text; Init runs after the control is built
 * so changes raise EditValueChanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class BoolGUIConverter : SimpleEditGUIConverter<bool, CheckEdit>
	{
		public BoolGUIConverter(bool isReadonly, string text)
		{
			control = new CheckEdit();
			control.Text = text;
			control.Properties.ReadOnly = isReadonly;
			Init();
		}

		public override bool Value
		{
			get => control.Checked;
			set => control.Checked = value;
		}
	}
}
