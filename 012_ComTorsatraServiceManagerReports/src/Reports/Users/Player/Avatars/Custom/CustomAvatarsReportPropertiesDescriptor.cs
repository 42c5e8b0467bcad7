/*
 * Configures how two CustomAvatarsReport columns are shown. Status cells get a colour from
 * FormatStatusColor, and the Avatar image is rendered through the AvatarTemplate key in
 * AvatarResources.xaml.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom
{
    internal class CustomAvatarsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<CustomAvatarsReport>
    {
        /// <summary>
        /// This key must match the template key defined in AvatarResources.xaml.
        /// </summary>
        public static string AvatarTemplate => "AvatarTemplate";

        public override void Configure()
        {
            this.WithProperty(avatar => avatar.Status)
                .HasColorFormatter(FormatStatusColor);

            this
                .WithProperty(avatar => avatar.Avatar)
                .HasResourceName("AvatarResources.xaml")
                .HasValueTemplateKey(AvatarTemplate);
        }

        private static Color? FormatStatusColor(TypesSelector status, BLReportBase context)
        {
            // Selected is cast to BLBaseGUID and compared with the per-server status constants
            // reached through the row's context.
            var selected = (BLBaseGUID)status.Selected;
            var statuses = context.Constants.AvatarStatuses;
            if (selected.Equals(statuses.Approved))
            {
                return UserColors.GreenColor;
            }
            if (selected.Equals(statuses.Rejected))
            {
                return UserColors.RedColor;
            }

            // Any other status, such as Awaiting, returns null and gets no colour from this
            // formatter.
            return null;
        }
    }
}
