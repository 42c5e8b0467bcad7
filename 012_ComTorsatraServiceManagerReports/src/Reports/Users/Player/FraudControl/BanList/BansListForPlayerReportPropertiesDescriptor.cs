/*
 * Configures how a player's ban-list rows are shown: Game goes through BanCaptchaGameFormatter,
 * and both Game and Info are displayed as memo fields.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class BansListForPlayerReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBansListForPlayer>
    {
        public override void Configure()
        {
            WithProperty(bansListForPlayer => bansListForPlayer.Game)
                .HasValueFormatter<BanCaptchaGameFormatter>()
                .AsMemo();

            WithProperty(bansListForPlayer => bansListForPlayer.Info).AsMemo();
        }
    }
}
