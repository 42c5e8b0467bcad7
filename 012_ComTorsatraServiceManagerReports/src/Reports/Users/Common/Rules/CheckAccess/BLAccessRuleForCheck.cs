/*
 * Wraps one access rule for the check-access dialog: the constructor resolves the rule's access
 * area and status into TypesSelector values from two server dictionaries and keeps the rule's name
 * and Guid. Selection is the only mutable member, and CheckAccessActionLogic.Check sends the Guids
 * of the rules where it is true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess
{
    internal class BLAccessRuleForCheck
    {
        private readonly string ruleName;
        
        private readonly TypesSelector accessArea;

        private readonly TypesSelector status;

        private readonly BLBaseGUID guid;

        public BLAccessRuleForCheck(BLAccessRuleItem accessRule, IServer server)
        {
            ruleName = accessRule.Name;

            const string dictionaryId1 = "DYID_USER_ACCESS_AREA";
            // Resolves the rule's access area against the DYID_USER_ACCESS_AREA dictionary of the
            // given server.
            accessArea = TLConverter.GetTypesSelector(dictionaryId1, server, accessRule.AccessArea, true);

            const string dictionaryId2 = "DYID_USER_ACCESS_RULE_STATUS";
            status = TLConverter.GetTypesSelector(dictionaryId2, server, accessRule.Status, true);
            
            // Stores the result of Clone on the rule's Guid, cast back to BLBaseGUID, rather than
            // the rule's own reference.
            guid = (BLBaseGUID) accessRule.Guid.Clone();
        }

        public string RuleName => ruleName;

        public TypesSelector AccessArea => accessArea;

        public TypesSelector Status => status;

        public BLBaseGUID Guid => guid;

        /// <summary>
        /// Checked by CheckAccessActionLogic.Check, which sends only the Guids of rules with this
        /// set to true.
        /// </summary>
        public bool Selection { get; set; }
    }
}
