/*
 * Grid formatting for the SMS provider report. Disabled providers are grayed as a whole. An empty
 * Faces list is grayed and shown as "Disabled", while a non-empty one is joined with commas, so
 * two faces A and B show as "A, B".
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    class SmsProviderReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<SmsProviderReport>
    {
        public override void Configure()
        {
            HasColorFormatter(provider =>
            {
                if (!provider.NotificationDisabled) return null;
                return UserColors.GrayColor;
            });

            WithProperty(provider => provider.Faces)
                .HasColorFormatter(faces =>
                {
                    if (faces.Any()) return null;
                    return UserColors.GrayColor;
                })
                .HasValueFormatter(
                    faces => faces.Any() ? string.Join(", ", faces) : "Disabled",
                    null);
        }
    }
}
