/*
 * Flattened list row for a block: ids appear beside display names, such as accessRuleId with
 * accessRuleName, plus an int order and game data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBlockListItem : TIdentifiableTransportObject
    {
        public TGuid accessRuleId;
        public string accessRuleName;
        public TAttributeState[] attributes;
        public TGuid blockType;
        public TGuid categoryId;
        public TGuid gameType;
        public string[] games;
        public string name;
        public int order;
        public TGuid status;
        public string tag;
        public string typeDescription;
    }
}
