/*
 * Serializable, paged cashout filter that extends BLCashoutFilter with an Initiator criterion. The
 * criterion may be an admin, player, agent or remote-system initiator and must not be left empty.
 * Its three constructors forward to the base class, including the serialization constructor that
 * rebuilds the filter from SerializationInfo.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.BaseUI;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [Paging]
    [ClassVersion("1.0")]
    [System.Serializable]
    internal class PlayerCashoutFilter : BLCashoutFilter
    {
        protected PlayerCashoutFilter()
        {
        }

        protected PlayerCashoutFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Needed for deserialization. Removing it breaks restoring saved filters of this type.
        /// </summary>
        protected PlayerCashoutFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.NotEmpty)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.RemoteSystem)]
        public InitiatorFilters InitiatorFilters
        {
            get { return initiatorFilters; }
            set { initiatorFilters = value; }
        }

        /// <summary>
        /// The names are plain strings, so renaming any of these properties requires updating its
        /// entry here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "ReportPeriodWithTime", "Wallets", "CashoutId", "InitiatorFilters", "Status"
            };
        }
    }
}
