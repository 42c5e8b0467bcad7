/*
 * Describes how the casino game appearance report displays its columns. Games and CasinoTab use
 * named data templates from a shared resource dictionary, and Total gets a conditional color.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    class CasinoGameAppearanceReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<CasinoGameAppearanceReport>
    {
        /// <summary>
        /// Each template key is the property's own name, and it has to match a template key in
        /// CasinoGameAppearanceResources.xaml.
        /// </summary>
        public static string ImageListTemplate =>
           nameof(ImageListTemplate);

        public static string CasinoTabTemplate =>
            nameof(CasinoTabTemplate);

        public override void Configure()
        {
            WithProperty(report => report.Games)
               .HasResourceName("CasinoGameAppearanceResources.xaml")
               .HasValueTemplateKey(ImageListTemplate);
            WithProperty(report => report.CasinoTab)
               .HasResourceName("CasinoGameAppearanceResources.xaml")
               .HasValueTemplateKey(CasinoTabTemplate);
            WithProperty(report => report.Total)
               .HasColorFormatter(FormatTotal);
        }

        /// <summary>
        /// A total of 0 is shown in gray. Returning null leaves any other value in the default
        /// color.
        /// </summary>
        private static Color? FormatTotal(int value) => value == 0 ? UserColors.GrayColor : (Color?)null;
    }
}
