/*
 * Lookup arguments: nicknames, face names and player statuses, each as an array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGePlayerByNicknameOrShortIdArgs : TBaseTransportObject
    {
        public string[] faceNames;
        public string[] nicknames;
        public TGuid[] playerStatuses;
    }
}
