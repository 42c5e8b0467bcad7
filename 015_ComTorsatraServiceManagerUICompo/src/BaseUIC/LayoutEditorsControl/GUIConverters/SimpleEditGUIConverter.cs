/*
 * Subclasses must call Init after creating control; it forwards the editor's EditValueChanged to
 * the converter's event, and without it no change is reported.
 */
using DevExpress.XtraEditors;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	public abstract class SimpleEditGUIConverter<V, T> : BaseEditGUIConverter<V, T>
		where T : BaseEdit
	{
		protected void Init()
		{
			control.EditValueChanged += edit_EditValueChanged;
		}

		private void edit_EditValueChanged(object sender, EventArgs args)
		{
			OnEditValueChanged();
		}
	}
}
