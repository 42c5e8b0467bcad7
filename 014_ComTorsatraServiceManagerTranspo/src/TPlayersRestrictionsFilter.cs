/*
 * Filters player restrictions by attributes, limit types, network names, status ids, and login,
 * nickname or short id objects.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersRestrictionsFilter : TBaseFilter
    {
        public TPlayerAttributesFilter attributes;
        public TGuid[] limitTypes;
        public TPlayerLogin login;
        public string[] networkNames;
        public TPlayerNickname nickName;
        public TPlayerShortId shortId;
        public TGuid[] statusesIdList;
    }
}
