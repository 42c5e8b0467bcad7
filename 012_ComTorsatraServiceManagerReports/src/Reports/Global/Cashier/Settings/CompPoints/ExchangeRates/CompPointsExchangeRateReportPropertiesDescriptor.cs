/*
 * Configures how a report shows an exchange rate's allowed exchanges: as a multi-line memo with
 * one line per allowed exchange type, shown in gray when there are none.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class CompPointsExchangeRateReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLCompPointsExchangeRate>
	{
		public override void Configure()
		{
			WithProperty(compPointsExchangeRate => compPointsExchangeRate.AllowedExchanges)
				.HasValueFormatter(FormatAllowedExchangeTypes)
				.HasColorFormatter(FormatAllowedExchangeTypesColor)
				.AsMemo();
		}

		private static string FormatAllowedExchangeTypes(IReadOnlyList<AllowedCompPointsExchangeType> allowedExchangeTypes)
		{
			if (!allowedExchangeTypes.Any())
			{
				// An empty list shows as none, and the color formatter grays it.
				return "none";
			}

			IReadOnlyList<string> text = allowedExchangeTypes.Select(FormatAllowedExchangeType).ToList();
			return string.Join("\r\n", text);
		}

		private static string FormatAllowedExchangeType(AllowedCompPointsExchangeType allowedExchangeType)
		{
			StringBuilder result = new StringBuilder();
			result.Append(allowedExchangeType.CpExchangeTypeString);
			result.Append(" ");

			// For example, a type string Cash with levels 1 and 2 gives "Cash (1, 2)". With
			// AllPlayerLevel set it gives "Cash (All levels)" whatever the levels are. With no
			// levels it is just the type string followed by a trailing space.
			if (allowedExchangeType.AllPlayerLevel)
			{
				result.Append("(All levels)");
			}
			else if (allowedExchangeType.Levels != null && allowedExchangeType.Levels.Any())
			{
				result.Append("(");
				result.Append(string.Join(", ", allowedExchangeType.Levels));
				result.Append(")");
			}

			return result.ToString();
		}

		private static Color? FormatAllowedExchangeTypesColor(IReadOnlyList<AllowedCompPointsExchangeType> allowedExchangeTypes)
		{
			if (!allowedExchangeTypes.Any())
			{
				return UserColors.GrayColor;
			}

			// Null leaves the default color.
			return default;
		}
	}
}
