/*
 * Base of the *ItemArgs classes; guids is an array and stays null unless it is assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TEntityItemArgs
    {
        public TGuid[] guids;
    }
}
