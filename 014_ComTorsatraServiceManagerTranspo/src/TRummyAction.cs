/*
 * A named action with an important flag, listed inside TRummyPlayerTurn.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyAction: TBaseTransportObject
    {
        public bool important;
        public string name;
    }
}
