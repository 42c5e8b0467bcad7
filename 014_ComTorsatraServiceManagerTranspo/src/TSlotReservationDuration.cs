/*
 * A long duration tied to an int band from minSpins to maxSpins.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotReservationDuration: TBaseTransportObject
    {
        public long duration;
        public int maxSpins;
        public int minSpins;
    }
}
