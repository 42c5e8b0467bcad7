/*
 * Builds the "News & Notifications" folder by handing its title and five new descriptor instances
 * to the ReportFolder base constructor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
    public class NewsAndNotificationsFolder : ReportFolder
    {
        #region Constructors

        /// <summary>
        /// Email templates and SMS providers are not listed here because
        /// PlayerMailingListDescriptor and PlayerNotificationDescriptor nest them through their own
        /// ReportTree.
        /// </summary>
        public NewsAndNotificationsFolder() : base("News & Notifications",
                new Descriptors.ServerExplorer.Tools.NewsListItemDescriptor(),
                new Descriptors.ServerExplorer.Tools.PlayerNotificationDescriptor(),
                new Descriptors.ServerExplorer.Tools.PlayerMailingListDescriptor(),
                new Descriptors.ServerExplorer.Tools.MassBonusListDescriptor(),
                new Descriptors.ServerExplorer.Tools.AffiliateMailingList()
            )
        {
        }

        #endregion
    }
}
