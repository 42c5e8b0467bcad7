/*
 * Extends the base adjustment with a face string and the TPlayer it concerns.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdjustment : TBaseAdjustment
    {
        public string face;
        public TPlayer player;
    }
}
