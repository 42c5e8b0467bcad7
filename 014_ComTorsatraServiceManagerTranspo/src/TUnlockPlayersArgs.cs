/*
 * Unlock input: player ids, a comment, black list types, and a flag to remove all black list
 * records.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TUnlockPlayersArgs : TBaseTransportObject
    {
        public TGuid[] blackListTypes;
        public string comment;
        public TGuid[] playerGuids;
        public bool removeAllBlackListRecords;
    }
}
