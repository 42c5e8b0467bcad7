/*
 * Tree action captioned and permission-checked as "Add email template"; executing it starts an
 * EmailTemplateActionLogic built from the server alone.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class NewTemplateAction : ServerTreeAction
{
	protected override string Permission => "Add email template";

	public override string GetCaption()
	{
		return "Add email template";
	}

	protected override void Execute(IServer server)
	{
		new EmailTemplateActionLogic(server).Call();
	}
}
