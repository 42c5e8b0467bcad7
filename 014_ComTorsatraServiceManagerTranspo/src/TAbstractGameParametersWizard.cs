/*
 * Groups autocontrol, comfortable play and jackpot settings with an array of game math entries
 * into one identifiable object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractGameParametersWizard : TIdentifiableTransportObject
    {
        public TAutocontrol autocontrol;
        public TComfortablePlay comfortablePlay;
        public TAbstractGameMath[] gameMath;
        public TJackpots jackpots;
    }
}
