/*
 * Builds the Promotions folder by passing its title and nine descriptors, in the order given, to
 * the ReportFolder constructor. The array is made once for each folder instance.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class PromotionsFolder : ReportFolder
    {
        public PromotionsFolder() : base ( "Promotions", new ITreeConfigReportItem[]
        { 
            new ContestSettingsDescriptor(),
            new ContestsDescriptor(), 
            new PromotionsDescriptor(),
            new BonusAbuseSettingsDescriptor(),
            new DepositBonusSettingDescriptor(), 
            new ReferringSettingsDescriptor(), 
            new PromoCodeDescriptor(), 
            new PromoUsageDescriptor(), 
            new PromoBonusDescriptor(), 
        })
        { }
    }
}
