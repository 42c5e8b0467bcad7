/*
 * Report property descriptor for a list of avatar contents. Its value is drawn with the template
 * keyed "AvatarsListTemplate" from the "AvatarsResources.xaml" resource.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.View
{
    class AvatarContentListReportPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<AvatarContent>>
    {
        public static string AvatarsListTemplate => "AvatarsListTemplate";

        public AvatarContentListReportPropertyDescriptor()
        {
            HasResourceName("AvatarsResources.xaml");
            HasValueTemplateKey(AvatarsListTemplate);
        }
    }
}
