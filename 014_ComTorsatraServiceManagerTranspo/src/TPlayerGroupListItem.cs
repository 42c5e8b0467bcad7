/*
 * Group list row with allowed and denied permission names, the last change date and its initiator,
 * and member counts as ints.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGroupListItem : TIdentifiableTransportObject
    {
        public string[] allowedPermissions;
        public string[] deniedPermissions;
        public string groupName;
        public TInitiator initiator;
        public DateTime? lastChangeDate;
        public int permanentlyExcluded;
        public int permanentlyIncluded;
        public int totalIncluded;
    }
}
