/*
 * Disable variant of the shared enable/disable template action, guarded by the "Disable email
 * template" permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

internal class DisableEmailTemplateAction : EnableDisableEmailTemplateAction
{
	protected override string Permission => "Disable email template";

	public DisableEmailTemplateAction()
		: base(enable: false)
	{
	}
}
