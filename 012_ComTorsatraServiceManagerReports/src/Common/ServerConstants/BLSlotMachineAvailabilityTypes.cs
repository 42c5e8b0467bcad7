/*
 * Maps the LOBBY and WEBPOOL members of a TSlotMachineAvailabilityTypes transport object to two
 * get-only BLBaseGUID properties, each built with 0 as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLSlotMachineAvailabilityTypes 
    {
        public BLSlotMachineAvailabilityTypes(TSlotMachineAvailabilityTypes transport)
        {
            Lobby = new BLBaseGUID(0, transport.LOBBY);
            Webpool = new BLBaseGUID(0, transport.WEBPOOL);
        }

        public BLBaseGUID Lobby { get; }
        public BLBaseGUID Webpool { get; }
    }
}
