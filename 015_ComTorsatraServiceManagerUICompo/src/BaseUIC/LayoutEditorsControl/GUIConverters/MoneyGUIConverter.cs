/*
 * Displays money read-only in a borderless text editor skipped by Tab, formatted through the
 * supplied provider as a custom format; the IMoney object itself is the edit value.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class MoneyGUIConverter : BaseEditGUIConverter<IMoney, TextEdit>
	{
		public MoneyGUIConverter(IFormatProvider formatProvider)
		{
			control = new TextEdit();
			control.TabStop = false;
			var props = control.Properties;
			props.BorderStyle = BorderStyles.NoBorder;
			props.ReadOnly = true;
			var format = props.DisplayFormat;
			format.FormatType = FormatType.Custom;
			format.Format = formatProvider;
		}

		public override IMoney Value
		{
			get => (IMoney)control.EditValue;
			set => control.EditValue = value;
		}
	}
}
