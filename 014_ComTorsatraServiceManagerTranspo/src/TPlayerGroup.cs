/*
 * Full player group: its name, inclusion and exclusion condition strings, trigger actions for
 * include and exclude, int member counts, and the places where the group is used.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroup : TIdentifiableTransportObject
    {
        public TPlayerGroupTriggerAction[] actionsOnExclude;
        public TPlayerGroupTriggerAction[] actionsOnInclude;
        public string autoexclusionConditions;
        public string autoinclusionConditions;
        public string name;
        public int permanentlyExcluded;
        public int permanentlyIncluded;
        public int totalIncluded;
        public TPlayerGroupUsage[] usages;
    }
}
