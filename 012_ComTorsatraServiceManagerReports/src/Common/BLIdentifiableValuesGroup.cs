/*
 * Wraps a transport values group as an immutable name plus a lookup from each column's GUID to
 * that column's value string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLIdentifiableValuesGroup
    {
        public string Name { get; }
        public IReadOnlyDictionary<BLBaseGUID,string> Values { get; }

        public BLIdentifiableValuesGroup(TIdentifiableValuesGroup group)
        {
            Name = group.name;

            // ToDictionary throws if two columns yield equal BLBaseGUID keys, so column GUIDs must
            // be distinct.
            Values = group.columns.ToDictionary(value => new BLBaseGUID(value.guid),value => value.value);
        }
    }
}
