/*
 * Enable variant of the shared enable/disable template action, guarded by the "Enable email
 * template" permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

internal class EnableEmailTemplateAction : EnableDisableEmailTemplateAction
{
	protected override string Permission => "Enable email template";

	public EnableEmailTemplateAction()
		: base(enable: true)
	{
	}
}
