/*
 * Configures how bonus history records are displayed. The RecordType column gets a row-dependent
 * color, and Comment is rendered as a memo field.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
	using System.Drawing;
	using Com.Torsatra.ServiceManager.Reports.Base.Property;
	using Com.Torsatra.ServiceManager.UIComponents;

    internal class PromoBonusHistoryRecordReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPromoBonusHistoryRecord>
    {
        public override void Configure()
        {
            WithProperty(promoBonusHistoryRecord => promoBonusHistoryRecord.RecordType)
                .HasColorFormatter(FormatColor);
            WithProperty(promoBonusHistoryRecord => promoBonusHistoryRecord.Comment)
                .AsMemo();
        }

        private static Color? FormatColor(BLPromoBonusHistoryRecord context)
        {
            var constants = context.Constants.PromoBonusHistoryType;
            // Returns red only when RecordTypeId equals the Fraud constant from the record's own
            // Constants. Returning null leaves the default color for every other operation type.
            if (!((object)context.RecordTypeId).Equals(constants.Fraud)) return null;
            return UserColors.RedColor;
        }
    }
}
