/*
 * Property descriptor for ImageContent values that names a XAML resource file and a value template
 * key.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    internal class GameImageContentPropertiesDescriptor : ReportPropertyDescriptor<ImageContent>
    {
        /// <summary>
        /// Key passed to HasValueTemplateKey by the constructor.
        /// </summary>
        public static string ImageTemplate { get; } = "ImageTemplate";

        public GameImageContentPropertiesDescriptor()
        {
            HasResourceName("GameImageContentResources.xaml");
            HasValueTemplateKey(ImageTemplate);
        }
    }
}
