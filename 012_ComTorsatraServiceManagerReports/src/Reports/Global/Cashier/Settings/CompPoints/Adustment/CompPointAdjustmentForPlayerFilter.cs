/*
 * Filter for the per-player comp points adjustments report, built on
 * BLPlayerCompPointsAdjustmentsFilter. It is serializable and marked for paging, and it only
 * changes the set and order of the filter fields shown.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class CompPointAdjustmentForPlayerFilter : BLPlayerCompPointsAdjustmentsFilter
    {
        protected CompPointAdjustmentForPlayerFilter(IServer server) : base(server)
        {

        }

        /// <summary>
        /// Deserialization constructor in the ISerializable pattern. It defers all state restoring
        /// to the base class.
        /// </summary>
        protected CompPointAdjustmentForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {

        }

        /// <summary>
        /// Shows these four filter fields in this order: report period with time, networks,
        /// initiators and amount.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "ReportPeriodWithTime",
                "Networks",
                "InitiatorFilters",
                "Amount"
            };
        }

        protected CompPointAdjustmentForPlayerFilter()
        {

        }

    }
}
