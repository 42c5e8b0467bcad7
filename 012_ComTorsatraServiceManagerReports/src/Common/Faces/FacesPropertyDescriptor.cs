/*
 * Describes a report property whose value is a list of faces. The list is displayed as
 * comma-joined text through Format, and Resources.ALL is registered along with it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
	internal partial class FacesPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<string>>
	{
		public FacesPropertyDescriptor()
		{
			HasValueFormatter(Format, Resources.ALL);
		}

		/// <summary>
		/// The brands joined by commas, for example "brand1, brand2".
		/// </summary>
		private static string Format(IReadOnlyList<string> faces, BLReportBase report)
		{
			// An empty list yields an empty string.
			return string.Join(", ", faces);
		}
	}
}
