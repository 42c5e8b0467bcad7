/*
 * Displays a value as HTML-formatted text in a word-wrapping label that grows vertically; the
 * value is stored as its ToString text, and null gives null text.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class HtmlStringGUIConverter : BaseGUIConverter<object, LabelControl>
	{
		public HtmlStringGUIConverter()
		{
			control = new LabelControl
			{
				Padding = new Padding(4, 0, 0, 0),
				AllowHtmlString = true
			};
			control.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			control.AutoSizeMode = LabelAutoSizeMode.Vertical;
		}

		public override object Value
		{
			get => control.Text;
			set => control.Text = value?.ToString();
		}

		public override void SetTooltip(string tooltip)
		{
			control.ToolTip = tooltip;
		}
	}
}
