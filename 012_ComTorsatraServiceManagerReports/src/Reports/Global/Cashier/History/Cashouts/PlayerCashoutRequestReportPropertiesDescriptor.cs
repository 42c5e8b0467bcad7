/*
 * Colours the TotalCashout column of cashout request rows red when the row's
 * LargeTotalCashoutThresholdExceeded flag is set, and leaves the default colour otherwise.
 */
using System.Drawing;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class PlayerCashoutRequestReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPlayerCashoutRequest>
    {
        public override void Configure()
        {
            WithProperty(playerCashoutRequest => playerCashoutRequest.TotalCashout)
                .HasColorFormatter(FormatColor);
        }

        /// <summary>
        /// Returning null means no colour override, so the cell keeps its normal colour.
        /// </summary>
        private static Color? FormatColor(BLPlayerCashoutRequest context)
        {
            if (context.LargeTotalCashoutThresholdExceeded)
                return UserColors.RedColor;

            return null;
        }
    }
}
