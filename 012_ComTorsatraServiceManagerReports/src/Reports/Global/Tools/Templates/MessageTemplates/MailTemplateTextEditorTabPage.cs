/*
 * Wraps a MailTemplateTextEditor in a tab page. On each editor change it reports whether the
 * editor holds content, and it paints the tab header red while that content is invalid.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class MailTemplateTextEditorTabPage : ContentTabPage<MailTemplateTextEditor>
{
	public MailTemplateTextEditorTabPage()
		: base(new MailTemplateTextEditor())
	{
		base.Content.OnChanged += OnChanged;
	}

	private void OnChanged()
	{
		OnContentChanged(!base.Content.IsEmpty);
		base.Appearance.Header.ForeColor = (base.Content.IsValid ? Color.Empty : Color.Red);
	}
}
