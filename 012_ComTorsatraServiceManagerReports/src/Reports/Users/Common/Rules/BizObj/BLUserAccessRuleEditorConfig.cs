using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.BizObj
{
    /// <summary>
    /// Contains user's access rule editor configuration
    /// </summary>
    public class BLUserAccessRuleEditorConfig
    {
        /// <summary>
        /// Groups access areas by user type, in the order they arrive from the transport config.
        /// </summary>
        private readonly
            IDictionary<BLBaseGUID, ICollection<BLUserTypeAccessArea>> typeAreasDictionary;

        private readonly
            IDictionary<string, BLConditionObject> objects;

        public BLUserAccessRuleEditorConfig(TUserAccessRuleEditorConfig config)
        {
            // Add throws on a duplicate Id, so the config must not repeat condition object ids.
            objects = new Dictionary<string, BLConditionObject>(config.objects.Length);
            foreach (TConditionObject transportObject in config.objects)
            {
                var obj = new BLConditionObject(transportObject);
                objects.Add(obj.Id, obj);
            }

            // Several entries for one user type are collected into the same list instead of
            // overwriting each other.
            typeAreasDictionary = new Dictionary<BLBaseGUID, ICollection<BLUserTypeAccessArea>>();
            foreach (TUserTypeAccessArea transportTypeArea in config.typeAreas)
            {
                var typeArea = new BLUserTypeAccessArea(transportTypeArea);
                ICollection<BLUserTypeAccessArea> userTypeAccessAreas;
                BLBaseGUID blUserType = typeArea.UserType;
                if (typeAreasDictionary.ContainsKey(blUserType))
                {
                    userTypeAccessAreas = typeAreasDictionary[blUserType];
                }
                else
                {
                    userTypeAccessAreas = new List<BLUserTypeAccessArea>();
                    typeAreasDictionary.Add(blUserType, userTypeAccessAreas);
                }

                userTypeAccessAreas.Add(typeArea);
            }
        }

        /// <summary>
        /// User type and access area  relation dictionary
        /// </summary>
        public IDictionary<BLBaseGUID, ICollection<BLUserTypeAccessArea>> TypeAreasDictionary =>
            typeAreasDictionary;

        /// <summary>
        /// Condition object dictionary
        /// </summary>
        public IDictionary<string, BLConditionObject> Objects => objects;

        /// <summary>
        /// Gets condition objects by access area
        /// </summary>
        public IDictionary<string, BLConditionObject> GetConditionObjects(BLBaseGUID accessArea)
        {
            IDictionary<string, BLConditionObject> result =
                new Dictionary<string, BLConditionObject>();
            // Keeps the original keys, so the result is a filtered view of Objects for one access
            // area.
            foreach (KeyValuePair<string, BLConditionObject> o in objects)
            {
                if (o.Value.CheckAccessArea(accessArea))
                {
                    result.Add(o);
                }
            }

            return result;
        }

        /// <summary>
        /// Checks if these is a at least one condition object in the configuration with the
        /// specified types.
        /// </summary>
        /// <param name = "conditionObjectTypes">Specified condition object types</param>
        /// <returns>Returns True if there is at least one condition object in the configuration with
        /// type contained in conditionObjectTypes, othervise false</returns>
        public bool CheckConditionObjectType(ICollection<int> conditionObjectTypes)
        {
            // Pairs each object with each requested type and stops at the first match. An empty
            // type collection always returns false.
            return objects.Values
                .SelectMany(conditionObject => conditionObjectTypes, (conditionObject, type) => new
                {
                    conditionObject,
                    type
                })
                .Where(a => a.type == a.conditionObject.Type)
                .Select(a => a.conditionObject)
                .Any();
        }
    }
}
