/*
 * Paged, serializable filter for bot slot machine sessions. Its Ids property is redirected to the
 * inherited strategyIds list, so ids assigned through Ids are stored as strategy ids.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLBotSlotMachineSessionForStrategyFilter : BLBotSlotMachineSessionFilter
    {
        protected BLBotSlotMachineSessionForStrategyFilter(IServer server) : base(server)
        {

        }

        /// <summary>
        /// Deserialization constructor; it forwards the serialized data to the base constructor and
        /// keeps no extra state.
        /// </summary>
        protected BLBotSlotMachineSessionForStrategyFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override BLGUIDList Ids{get { return strategyIds; } set { strategyIds = value; } }


        /// <summary>
        /// Filterable fields in display order; BotName is offered, while no strategy name entry is
        /// listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "StartDate",
                "AvailabilityType",
                "Games",
                "MachineName",
                "RoomName",
                "BotName",
            };
        }

        protected BLBotSlotMachineSessionForStrategyFilter()
        {
        }
    }
}
