/*
 * Filter for tournament money adjustment lists. It adds a Type selector, filled from the
 * tournament money change type dictionary, to the inherited player adjustment filter. It also
 * limits the initiator choice to admins. It builds the transport filter object by setting the type
 * GUIDs and then letting the inherited InitFilter fill in the rest.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    [Serializable, ClassVersion("1.11"), Paging()]
    class BLTournamentMoneyAdjustmentFilter : PlayerAdjustmentListFilter
    {
        #region Lifecycle

        protected BLTournamentMoneyAdjustmentFilter()
        { }

        protected BLTournamentMoneyAdjustmentFilter(IServer server) : base(server)
        {
        }

        protected BLTournamentMoneyAdjustmentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        { }
        #endregion Lifecycle

        #region Non-serializable fields

        /// <summary>
        /// The selector values come from the same dictionary id that each adjustment row uses to
        /// map its type.
        /// </summary>
        [DictionarySelector("DYID_TOURNAMENT_MONEY_CHANGE_TYPE", false)]
        private ReportsBase.Selectors.ListSelector type;

        #endregion Non-serializable fields

        #region Filterable properties

        [FilterCategory, DisplayText("Type")]
        public ReportsBase.Selectors.ListSelector Type
        {
            get { return type; }
            set { type = value; }
        }

        #region overriden properties

        /// <summary>
        /// Type is set first, and then InitFilter completes the same object before it is returned.
        /// </summary>
        public override object GetTransport()
        {
            var result = new TTournamentMoneyAdjustmentFilter
            {
                type = TLConverter.PrepareGUIDArray(type)
            };

            InitFilter(result);
            return result;
        }

        /// <summary>
        /// This override exists only to attach the attribute that limits initiator choices to the
        /// Admin type, while storage stays in the base property.
        /// </summary>
        [InitiatorTypes(InitiatorType.Admin)]
        public override InitiatorFilters InitiatorFilters
        {
            get => base.InitiatorFilters;
            set => base.InitiatorFilters = value;
        }
        #endregion

        public override string[] GetOrderProperties()
        {
            // The fields are shown in this order: the period, wallets and networks, then the
            // player lookups, the type, the initiator and the amount.
            return new string[] {
                nameof(ReportPeriodWithTime), nameof(Wallets), nameof(Networks),
                nameof(Player), nameof(PlayerShortId), nameof(Type), nameof(InitiatorFilters), nameof(Amount)
            };
        }

        #endregion Filterable properties
    }
}
