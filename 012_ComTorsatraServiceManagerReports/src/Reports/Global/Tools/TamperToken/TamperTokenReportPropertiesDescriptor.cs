/*
 * Sets how tamper-token properties are shown in a report: the status gets a color chosen from its
 * value, and the comment is shown as a memo.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;

internal class TamperTokenReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTamperToken>
{
	public override void Configure ()
	{
		WithProperty ( tamperToken => tamperToken.Status ).HasColorFormatter ( FormatStatusColor );
		WithProperty ( tamperToken => tamperToken.Comment ).AsMemo ();
	}

	/// <summary>
	/// Compares the selected status GUID with the status constants from the report context: Active
	/// gives green, ClosingError or CannotObtainNewTokenActive give red, and any other status
	/// returns null, so no color is supplied.
	/// </summary>
	private static Color? FormatStatusColor ( TypesSelector status,
						  BLReportBase context )
	{
		var statusId = (BLBaseGUID)status.Selected;
		var statuses = context.Constants.TamperTokenStatuses;

		if ( statusId.Equals ( statuses.Active ) )
		{
			return UserColors.GreenColor;
		}
		else if ( statusId.Equals ( statuses.ClosingError )
		          || statusId.Equals ( statuses.CannotObtainNewTokenActive ) )
		{
			return UserColors.RedColor;
		}
		else
		{
			return null;
		}
	}
}
