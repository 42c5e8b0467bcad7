/*
 * Groups ten per-player descriptors under one folder titled "Additional". PlayerExplorerDescriptor
 * places this folder last in its report tree.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Additional
{
    public class AdditionalFolder : ReportFolder
    {
        /// <summary>
        /// The descriptors are passed to ReportFolder in this array order. Each AdditionalFolder
        /// instance builds its own fresh descriptor objects.
        /// </summary>
        public AdditionalFolder() : base("Additional",new ITreeConfigReportItem[] { new DepositLimitsForPlayerDescriptor(),new PlayerCashoutLimitsDescriptor(),
            new TransferLimitsForPlayerDescriptor(),new PlayerDepositBonusSettingDescriptor(),new PlayerReferringSettingsDescriptor(), new PlayerSettingDescriptor(),
            new PlayerCommentDescriptor(),new GameRestrictionDescriptor(), new TransactionFeeFromPlayersForPlayerDescriptor(),new CountersDescriptor()
        })
        {
            
        }
    }
}
