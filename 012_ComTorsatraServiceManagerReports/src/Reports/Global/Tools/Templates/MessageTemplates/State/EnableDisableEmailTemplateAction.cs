/*
 * Enables or disables a multi-selection of email templates, treating two kinds differently.
 * Templates that do not use faces are switched by one set-enabled call when their Enabled flag
 * differs from the target. Templates that use faces get their face list replaced, either with the
 * email-notification faces available to the admin or with an empty list. CheckState uses the same
 * split to decide whether the action applies, and Execute passes the collected calls to a single
 * MethodsSerialCall.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;

internal abstract class EnableDisableEmailTemplateAction : MultiSelectionReportAction
{
	private readonly bool enable;

	protected EnableDisableEmailTemplateAction(bool enable)
	{
		this.enable = enable;
	}

	public override string GetCaption()
	{
		return enable ? "Enable template" : "Disable template";
	}

	protected override bool CheckState(IList<BLBase> selectedObjects)
	{
		// The action is available when at least one selected template of either kind would change
		// state.
		ICollection<BLTemplate> systemTemplates = GetSystemTemplates(selectedObjects.Cast<BLTemplate>().ToList());
		ICollection<BLTemplate> facesTemplates = GetFacesTemplates(selectedObjects.Cast<BLTemplate>().ToList());
		return systemTemplates.Any() || facesTemplates.Any();
	}

	private ICollection<BLTemplate> GetSystemTemplates(ICollection<BLTemplate> templates)
	{
		// A null Enabled counts as false. Enabling therefore picks templates whose Enabled is null
		// or false, and disabling picks only those whose Enabled is true.
		return templates.Where(template => !template.UseFaces && template.Enabled.GetValueOrDefault() != enable).ToList();
	}

	private static IReadOnlyList<string> GetEmailNotificationFaces(IReadOnlyList<string> faces, IServer server)
	{
		FeatureManager featureManager = FeatureManager.Instance;
		Feature emailNotificationFeature = new Feature(FeatureKeys.EMAIL_NOTIFICATION);
		// Keeps only the faces for which the email notification feature is on for this server, in
		// their input order.
		return faces.Where(face => featureManager.HasFeature(emailNotificationFeature, server, face)).ToList();
	}

	private ICollection<BLTemplate> GetFacesTemplates(ICollection<BLTemplate> templates)
	{
		// The server of the first template is used for the whole selection, and First() throws if
		// the collection is empty.
		IServer server = templates.First().Server;
		BLSessionData sessionData = SessionDataCache.Instance[server];
		IReadOnlyList<string> faces = sessionData.FacesDictionary.Keys.ToList();
		faces = GetEmailNotificationFaces(faces, server);
		return templates.Where(template => template.UseFaces && FacesEnabled(template, faces)).ToList();
	}

	private bool FacesEnabled(BLTemplate template, IReadOnlyList<string> allFaces)
	{
		IReadOnlyList<string> enabledOnFaces = template.EnabledOnFaces;
		// When disabling, a template qualifies if it is enabled on at least one face; a null list
		// counts as none.
		if (!enable)
		{
			if (enabledOnFaces != null)
			{
				return enabledOnFaces.Any();
			}
			return false;
		}
		// When enabling, a template qualifies unless it already lists every email-notification
		// face. With faces A and B, EnabledOnFaces [A] qualifies and [A, B] does not. If no face
		// has the feature, All returns true and no template qualifies.
		return !allFaces.All(face => enabledOnFaces != null && enabledOnFaces.Contains(face));
	}

	protected override void Execute(IList<BLBase> selectedObjects, IServer server)
	{
		ICollection<BLTemplate> templates = selectedObjects.Cast<BLTemplate>().ToList();
		ICollection<BLTemplate> systemTemplates = GetSystemTemplates(templates);
		EmailTemplateRepository emailTemplateRepository = new EmailTemplateRepository(server);
		ICollection<MethodCallInfo> methods = new List<MethodCallInfo>();
		if (systemTemplates.Any())
		{
			ICollection<BLBaseGUID> templateGuids = systemTemplates.Select(template => template.Guid).Cast<BLBaseGUID>().ToList();
			BLSetEnabledEmailTemplatesArgs enabledArgs = new BLSetEnabledEmailTemplatesArgs(enable, templateGuids);
			methods.Add(emailTemplateRepository.SetEnabledMailTemplates(enabledArgs));
		}
		ICollection<BLTemplate> facesTemplates = GetFacesTemplates(templates);
		if (facesTemplates.Any())
		{
			IReadOnlyList<string> source;
			// When enabling, a faces admin's own faces are used, and otherwise every face in the
			// session; the result is then narrowed to email-notification faces.
			if (enable)
			{
				BLAdminLogin admin = ((ServerConnect)server).Admin;
				if (admin.IsFacesAdmin)
				{
					source = admin.Faces;
				}
				else
				{
					BLSessionData sessionData = SessionDataCache.Instance[server];
					source = sessionData.FacesDictionary.Keys.ToList();
				}
				source = GetEmailNotificationFaces(source, server);
			}
			else
			{
				// Disabling sends an empty face list for each qualifying faces template.
				source = new List<string>();
			}
			BLSetMailTemplateFacesArgs facesArgs = new BLSetMailTemplateFacesArgs(facesTemplates.Select(template => template.Guid).Cast<BLBaseGUID>().ToList(), source);
			methods.Add(emailTemplateRepository.SetMailTemplateFaces(facesArgs));
		}
		// Nothing is sent when neither kind of template qualified.
		if (methods.Any())
		{
			new MethodsSerialCall(server, null, methods).Call();
		}
	}
}
