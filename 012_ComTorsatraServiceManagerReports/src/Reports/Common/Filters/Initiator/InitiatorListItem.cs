/*
 * Immutable result row for one initiator found by the server search. Only Type is checked: a null
 * type throws ArgumentNullException, while the id and the three strings may be null.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
    internal class InitiatorListItem
    {
        public InitiatorListItem(BLBaseGUID id, BLBaseGUID type, string name, string fullName, string face)
        {
            Id = id;
            Type = type ?? throw new System.ArgumentNullException(nameof(type));
            Name = name;
            FullName = fullName;
            Face = face;
        }

        public BLBaseGUID Id { get; }
        public BLBaseGUID Type { get; }
        public string Name { get; }
        public string FullName { get; }
        public string Face { get; }
    }
}
