/*
 * The editable part of a player group: name, conditions and trigger actions, without the counts
 * and usages that TPlayerGroup carries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroupUpdate : TIdentifiableTransportObject
    {
        public TPlayerGroupTriggerAction[] actionsOnExclude;
        public TPlayerGroupTriggerAction[] actionsOnInclude;
        public string autoexclusionConditions;
        public string autoinclusionConditions;
        public string name;
    }
}
