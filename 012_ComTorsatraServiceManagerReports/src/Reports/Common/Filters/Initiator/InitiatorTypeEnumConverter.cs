/*
 * Maps each InitiatorType enum member to its server-side GUID, read from a BLInitiatorTypes
 * instance. The resulting table is handed to the GuidEnumConverter base, which does the actual
 * converting.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
    public class InitiatorTypeEnumConverter : GuidEnumConverter<InitiatorType>
    {
        /// <summary>
        /// Only the six listed members get an entry. The indexer initializer overwrites a repeated
        /// key instead of throwing, so a duplicate line would silently replace the earlier GUID.
        /// </summary>
        public InitiatorTypeEnumConverter(BLInitiatorTypes initiatorTypes)
            : base(
                new Dictionary<InitiatorType, BLBaseGUID>
                {
                    [InitiatorType.Admin] = initiatorTypes.Admin,
                    [InitiatorType.Affiliate] = initiatorTypes.Affiliate,
                    [InitiatorType.System] = initiatorTypes.System,
                    [InitiatorType.Player] = initiatorTypes.Player,
                    [InitiatorType.Agent] = initiatorTypes.Agent,
                    [InitiatorType.RemoteSystem] = initiatorTypes.RemoteSystem,
                })
        {
        }
    }
}
