/*
 * Game parameters: a boot amount as TMoney, an int limit on blind rounds and two TDecimal rates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTeenPattiGameParams : TBaseTransportObject
    {
        public TMoney bootAmount;
        public int maxBlindRounds;
        public TDecimal maxChaalRate;
        public TDecimal maxPotRate;
    }
}
