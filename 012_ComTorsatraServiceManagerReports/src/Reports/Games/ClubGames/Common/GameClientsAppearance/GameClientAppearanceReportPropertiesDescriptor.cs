/*
 * Configures how the appearance report shows its rows, graying the Appearance value of rows whose
 * Disabled flag is set.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance
{
    internal class GameClientAppearanceReportPropertiesDescriptor: ReportObjectPropertiesDescriptor<BLGameClientAppearanceReport>
    {
        public override void Configure()
        {
            HasDoNotCollapseRow();
            WithProperty(gameClientAppearanceReport => gameClientAppearanceReport.Appearance)
                .HasColorFormatter(FormatColor, null);
        }
        /// <summary>
        /// Null means no override color, so rows that aren't disabled keep the default formatting.
        /// </summary>
        private static Color? FormatColor(BLGameClientAppearanceReport appearance)
        {
            return appearance.Disabled ? UserColors.GrayColor : null;
        }

    }
}
