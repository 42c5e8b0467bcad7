/*
 * Comment text for a player, with the comment's own id and the player id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerCommentArgs : TBaseTransportObject
    {
        public TGuid commentGuid;
        public string commentText;
        public TGuid playerGuid;
    }
}
