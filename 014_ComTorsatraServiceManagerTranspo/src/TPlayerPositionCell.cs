/*
 * Cell that holds a player position as a plain string, unlike the TGuid playerPosition fields
 * elsewhere.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPositionCell : TCell
    {
        public string position;
    }
}
