using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
	/// <summary>
	/// Displays a BLStrings value as memo text, via a comma-separated string of its unique entries.
	/// </summary>
	internal class StringsListPropertyDescriptor : ReportPropertyDescriptor<BLStrings>
	{
		public StringsListPropertyDescriptor()
		{
			this.HasValueFormatter<string>(FormatTags);
			AsMemo();
		}

		public static string FormatTags(BLStrings tags)
		{
			return StringUtils.GetCommaSeparatedUniqueString(tags.Strings);
		}
	}
}
