/*
 * Sets how RegistrationAvatar is shown. An empty list reads "Not set". Otherwise the formatted
 * name of each pack item is joined with <br> and rendered as an HTML memo, so two items named A
 * and B show as A<br>B.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration
{
	using System.Linq;
	using Com.Torsatra.ServiceManager.Reports.Base.Property;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;

	internal class RegistrationSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPlayerRegistrationSettings>
	{
		public override void Configure()
		{
			WithProperty(report => report.RegistrationAvatar)
				.HasValueFormatter((items, report) =>
				{
					if (!items.Any())
					{
						return "Not set";
					}

					return string.Join("<br>", items.Select(item => AvatarsPackItemFormatter.FormatName(item)));
				})
				.AsHtml()
				.AsMemo();
		}
	}
}
