/*
 * Configures how a template's Name is shown in the report. For an invalid template it returns the
 * description "Email template is not valid." and the user red color; for a valid template both
 * formatters return null.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class TemplateReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTemplate>
{
	public override void Configure()
	{
		WithProperty(template => template.Name).HasValueDescriptionFormatter(FormatNameDescription).HasColorFormatter(FormatNameColor);
	}

	private static string FormatNameDescription(BLTemplate context)
	{
		if (!context.IsValid)
		{
			return "Email template is not valid.";
		}
		return null;
	}

	private static Color? FormatNameColor(BLTemplate context)
	{
		if (!context.IsValid)
		{
			return UserColors.RedColor;
		}
		return null;
	}
}
