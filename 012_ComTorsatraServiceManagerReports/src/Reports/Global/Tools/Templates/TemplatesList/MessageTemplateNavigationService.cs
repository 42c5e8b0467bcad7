/*
 * Opens the email template editor for adding, editing or viewing, and exposes whether adding and
 * editing are permitted. Both permission flags are checked once, in the constructor, for the given
 * server. Each call creates a new EmailTemplateActionLogic, and where a callback is given,
 * subscribes it to AfterSaving before calling Call.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;

internal class MessageTemplateNavigationService
{
	private readonly IServer server;

	private readonly BLBaseGUID emailTemplateType;

	public bool CreateEnabled { get; }

	public bool EditEnabled { get; }

	public MessageTemplateNavigationService(BLBaseGUID emailTemplateType, IServer server)
		: this(server)
	{
		// With the single-argument constructor, emailTemplateType keeps its default value, and Add
		// passes that value as the type.
		this.emailTemplateType = emailTemplateType;
	}

	public MessageTemplateNavigationService(IServer server)
	{
		this.server = server;
		CreateEnabled = PermissionsUtils.Check("Add email template", server);
		EditEnabled = PermissionsUtils.Check("Edit email template", server);
	}

	public void Add(Action<bool, BLTemplate> action)
	{
		EmailTemplateActionLogic emailTemplateActionLogic = new EmailTemplateActionLogic(emailTemplateType, server);
		emailTemplateActionLogic.AfterSaving += action;
		emailTemplateActionLogic.Call();
	}

	public void Edit(BLBaseGUID templateId, Action<bool, BLTemplate> action)
	{
		EmailTemplateActionLogic emailTemplateActionLogic = new EmailTemplateActionLogic(templateId, isReadonly: false, server);
		if (action != null)
		{
			emailTemplateActionLogic.AfterSaving += action;
		}
		emailTemplateActionLogic.Call();
	}

	public void View(BLBaseGUID templateId)
	{
		EmailTemplateActionLogic emailTemplateActionLogic = new EmailTemplateActionLogic(templateId, isReadonly: true, server);
		emailTemplateActionLogic.Call();
	}

	/// <summary>
	/// Open opens the template for editing when the edit permission held at construction, and falls
	/// back to read-only View otherwise.
	/// </summary>
	public void Open(BLBaseGUID templateId)
	{
		if (EditEnabled)
		{
			Edit(templateId, null);
		}
		else
		{
			View(templateId);
		}
	}
}
