/*
 * Sets up the hand player attributes column so that the cell value and its description tooltip are
 * both produced by dedicated formatters and rendered as HTML.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes
{
	internal class HandPlayerAttributesPropertyDescriptor : ReportPropertyDescriptor<HandPlayerAttributesValue>
	{
		public HandPlayerAttributesPropertyDescriptor()
		{
			this.HasValueFormatter<HandPlayerAttributesValueFormatter>();
			AsHtml();

			this.HasValueDescriptionFormatter<HandPlayerAttributesValueDescriptionFormatter>();
			AsValueDescriptionHtml();
		}
	}
}
