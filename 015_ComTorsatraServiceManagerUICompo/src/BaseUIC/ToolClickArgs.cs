/*
 * Carries, read-only after construction, the clicked action tool item and a flag recording whether
 * the call came from a tree.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public class ToolClickArgs
    {
        public  ActionToolItemViewModel Item   { get; }
        public  bool                    CallFromTree { get; }

        public  ToolClickArgs(ActionToolItemViewModel  item, bool callFromTree)
        {
            Item            =   item;
            this.CallFromTree =   callFromTree; 
        }
    }
}
