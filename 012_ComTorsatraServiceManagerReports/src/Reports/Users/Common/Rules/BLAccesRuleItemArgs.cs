/*
 * Request arguments for loading access rule items. They are built either from a user type and
 * access areas, or through the base constructor from a list of rule ids.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class BLAccesRuleItemArgs : BLBaseEntityItemArgs<TAccessRuleItemArgs>
    {
        private readonly ICollection<BLBaseGUID> accessAreas;
        private readonly BLBaseGUID userType;

        public BLAccesRuleItemArgs(BLBaseGUID userType, ICollection<BLBaseGUID> accessAreas)
        {
            this.accessAreas = accessAreas;
            this.userType = userType;
        }

        public BLAccesRuleItemArgs(ICollection<BLBaseGUID> accessRuleIds)
            :base(accessRuleIds)
        {
        }

        /// <summary>
        /// Converts the user type and the area ids to transport form; after the rule-id constructor
        /// both fields are unset, so the converters receive null for them.
        /// </summary>
        protected override TAccessRuleItemArgs CreateConcreteTransport()
        {
            return new TAccessRuleItemArgs
                       {
                           accessAreas = TLConverter.PrepareGUIDArray(accessAreas), 
                           userType = TLConverter.PrepareGuid(userType)
                       };
        }
    }
}
