/*
 * Describes a report column holding a list of player attributes. PlayerAttributeFieldFormatter
 * renders the values as HTML, and the tooltip uses the PlayerAttributesTooltipTemplate key from
 * PlayerAttributesResources.xaml.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	internal class
		PlayerAttributesReportPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<PlayerAttribute>>
	{
		public const string PlayerAttributesTooltipTemplate = "PlayerAttributesTooltipTemplate";

		public PlayerAttributesReportPropertyDescriptor()
		{
			HasValueFormatter<PlayerAttributeFieldFormatter>();

			AsHtml();
			HasResourceName("PlayerAttributesResources.xaml");

			HasValueDescriptionTemplateKey(PlayerAttributesTooltipTemplate);
		}
	}
}
