/*
 * Groups a set of dictionary entry guids under one group guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDictionaryEntryGroup
        : TBaseTransportObject
    {
        public TGuid[]  entryIds;
        public TGuid    groupId;
    }
}
