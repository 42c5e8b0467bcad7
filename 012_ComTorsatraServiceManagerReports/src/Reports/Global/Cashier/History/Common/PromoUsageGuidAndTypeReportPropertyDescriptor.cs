using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Shows the promotion usages of an operation one per line.
	/// </summary>
	internal class PromoUsageGuidAndTypeReportPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<BLPromoUsageGuidAndType>>
	{
		public PromoUsageGuidAndTypeReportPropertyDescriptor()
		{
			HasValueFormatter((IReadOnlyList<BLPromoUsageGuidAndType> usages) => string.Join("\r\n", usages));
			AsMemo();
		}
	}
}
