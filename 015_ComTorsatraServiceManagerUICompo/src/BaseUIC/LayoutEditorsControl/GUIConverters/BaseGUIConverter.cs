/*
 * Shared base pairing a WinForms control with a typed value. The non-generic interface view casts
 * incoming objects to V, so a wrong type throws; EditValueChanged is raised with the control as
 * sender.
 */
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	public abstract class BaseGUIConverter<V, T> : IGUIConverter
		where T : Control
	{
		protected T control;

		public abstract V Value { get; set; }

		public abstract void SetTooltip(string tooltip);

		public event EventHandler EditValueChanged;

		public void OnEditValueChanged()
		{
			if (EditValueChanged != null)
			{
				EditValueChanged(control, EventArgs.Empty);
			}
		}

		public T Control => control;

		Control IGUIConverter.Control => Control;

		object IGUIConverter.Value
		{
			get => Value;
			set => Value = (V)value;
		}
	}
}
