/*
 * Sets how the report shows an administrator's faces: an empty face list is displayed as "System
 * admin", and any other list goes to the shared faces formatter.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class AdminReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLAdmin>
	{
		#region Overrides of ReportObjectPropertiesDescriptor

		public override void Configure()
		{
			WithProperty(admin => admin.FacesString).HasValueFormatter((facesString, context) => !facesString.Faces.Any() ? "System admin" : FacesStringPropertyDescriptor.Format(facesString, context));
		}

		#endregion
	}
}
