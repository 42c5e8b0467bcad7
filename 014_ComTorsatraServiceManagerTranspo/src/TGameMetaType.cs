/*
 * Identifiable record with only a name; TGamesConfig lists these in gameMetaTypes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameMetaType : TIdentifiableTransportObject
    {

        public string name;
    }
}
