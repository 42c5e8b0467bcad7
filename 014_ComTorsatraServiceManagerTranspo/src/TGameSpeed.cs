/*
 * Three int timing values named in seconds: action timeout, initial time bank and additional time
 * bank.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameSpeed : TBaseTransportObject
    {
        public int actionTimeoutSeconds;
        public int additionalTimeBankSeconds;
        public int initialTimeBankSeconds;
    }
}
