/*
 * Sends a full TJackpot together with a comment string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetJackpotArgs: TBaseTransportObject
    {
        public string comment;
        public TJackpot jackpot;
    }
}
