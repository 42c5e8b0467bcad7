/*
 * Two int counters, one for occupied machines and one for reserved machines.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotMachineCounts: TBaseTransportObject
    {
        public int occupiedMachines;
        public int reservedMachines;
    }
}
