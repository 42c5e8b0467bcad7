/*
 * Names a group and lists the game ids that belong to it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearanceSelectGame : TBaseTransportObject
    {
        public TGameClientAppearanceGameId[] games;
        public string groupName;
    }
}
