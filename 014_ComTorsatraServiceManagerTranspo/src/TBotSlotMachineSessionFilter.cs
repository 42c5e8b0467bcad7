/*
 * Filter for bot slot machine sessions by availability types, bot guids or name, game names,
 * machine and room names, start date range, and strategy guids or name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotSlotMachineSessionFilter : TBaseFilter {
        public TGuid[] availabilityTypes;
        public TGuid[] botIds;
        public string botName;
        public string[] gameNames;
        public string machineName;
        public string roomName;
        public TDateRange startDate;
        public TGuid[] strategyIds;
        public string strategyName;

        
        public TBotSlotMachineSessionFilter() {
        }
    }
}
