/*
 * Turns a transport rule-editor config into a dictionary of condition objects keyed by their Id.
 * The dictionary is presized to the number of transport objects.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    public class BLPlayerGroupRuleEditorConfig
    {
        private readonly IDictionary<string, BLConditionObject> objects;

        public BLPlayerGroupRuleEditorConfig(TPlayerGroupRuleEditorConfig config)
        {
            objects = new Dictionary<string, BLConditionObject>(config.objects.Length);
            foreach (var tConditionObject in config.objects)
            {
                var blConditionObject = new BLConditionObject(tConditionObject);
                // Dictionary.Add throws ArgumentException on a repeated key, so every condition
                // object in the config needs a distinct Id.
                objects.Add(blConditionObject.Id, blConditionObject);
            }
        }

        public IDictionary<string, BLConditionObject> Objects => objects;
    }
}
