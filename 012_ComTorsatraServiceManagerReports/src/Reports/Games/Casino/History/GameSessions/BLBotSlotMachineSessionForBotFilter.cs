/*
 * Paged, serializable filter for bot slot machine sessions. Its Ids property is redirected to the
 * inherited botIds list, so any id list assigned through Ids is stored as bot ids.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    internal class BLBotSlotMachineSessionForBotFilter : BLBotSlotMachineSessionFilter
    {
        protected BLBotSlotMachineSessionForBotFilter(IServer server) : base(server)
        {

        }

        /// <summary>
        /// Deserialization constructor; it passes the serialized data to the base constructor and
        /// adds no state of its own.
        /// </summary>
        protected BLBotSlotMachineSessionForBotFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override BLGUIDList Ids{get { return botIds; } set { botIds = value; } }
         
        /// <summary>
        /// Filterable fields in display order; StrategyName is offered, while no bot name entry is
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
                "StrategyName",
            };
        }

        protected BLBotSlotMachineSessionForBotFilter()
        {
        }
    }
}
