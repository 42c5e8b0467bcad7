/*
 * Builds the "Comp points" folder from five descriptors: balance, adjustments, exchange, remote
 * transfers and levels changes history.
 */
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints
{
    public class ComppointsFolder : ReportFolder
    {
        #region Constructors

        /// <summary>
        /// The descriptors are passed after the title in this order and are created anew for each
        /// folder instance.
        /// </summary>
        public ComppointsFolder() :
            base("Comp points", new AccPlayerCompPointsBalanceDescriptor(),
                 new PlayerCompPointsAdjustmentsForPlayerDescriptor(),
                 new CompPointsExchangeForPlayerDescriptor(),
                 new CompPointsRemoteTransfersDescriptor(),
                 new PlayerLevelChangeForPlayersDescriptor())
        {

        }

        #endregion
    }
}
