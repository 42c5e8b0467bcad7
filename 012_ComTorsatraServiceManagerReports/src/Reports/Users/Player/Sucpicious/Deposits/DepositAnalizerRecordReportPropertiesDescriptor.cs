/*
 * Configures how deposit-analysis rows are presented. PromoUsages gets its own property
 * descriptor, and a colour formatter returns UserColors.RedColor for rows whose IsFraud is true
 * and null for all other rows.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits
{
  internal class DepositAnalizerRecordReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLDepositAnalizerRecord>
  {
    public override void Configure()
    {
      SetPropertyDescriptor(deposit => deposit.PromoUsages, new PromoUsageGuidAndTypeReportPropertyDescriptor());

      HasColorFormatter(FormatColor);
    }

    private static System.Drawing.Color? FormatColor(BLDepositAnalizerRecord context)
    {
      if (!context.IsFraud)
      {
        return null;
      }

      return UserColors.RedColor;
    }
  }
}
