/*
 * Represents a player group, either created new from a name or built from a server transport. The
 * editable values (name, auto inclusion and exclusion conditions, trigger actions) live in
 * PlayerGroupUpdate, and the matching properties here read and write through to it. The counts of
 * included and excluded players come only from the transport and cannot be changed. Usages are
 * converted from the transport. Groups sort by name using the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.Usages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
    internal class BLPlayerGroup : BLBaseIdentifiableObject<TPlayerGroup>, IComparable<BLPlayerGroup>
    {
        /// <summary>
        /// A group created from a name keeps all three counts at 0 and starts with an empty usage
        /// list.
        /// </summary>
        public BLPlayerGroup(string name)
        {
            PlayerGroupUpdate = new BLPlayerGroupUpdate(name);
            Usages = new List<BLPlayerGroupUsage>();
        }

        protected BLPlayerGroup(TPlayerGroup transport, IServer server)
            : base(transport)
        {
            PlayerGroupUpdate = new BLPlayerGroupUpdate(transport, server);
            PermanentlyExcluded = transport.permanentlyExcluded;
            PermanentlyIncluded = transport.permanentlyIncluded;
            TotalIncluded = transport.totalIncluded;
            // A null usages array becomes an empty list, so neither constructor leaves Usages
            // null.
            Usages = transport.usages?.Select(tPlayerGroupUsage => new BLPlayerGroupUsage(tPlayerGroupUsage, server))
                .ToList() ?? new List<BLPlayerGroupUsage>();
        }

        public BLPlayerGroupUpdate PlayerGroupUpdate { get; }

        public string Name
        {
            get { return PlayerGroupUpdate.Name; }
            set { PlayerGroupUpdate.Name = value; }
        }

        public string AutoExclusionConditions
        {
            get { return PlayerGroupUpdate.AutoExclusionConditions; }
            set { PlayerGroupUpdate.AutoExclusionConditions = value; }
        }

        public string AutoInclusionConditions
        {
            get { return PlayerGroupUpdate.AutoInclusionConditions; }
            set { PlayerGroupUpdate.AutoInclusionConditions = value; }
        }

        public IReadOnlyList<BLPlayerGroupTriggerAction> ActionsOnExclude => PlayerGroupUpdate.ActionsOnExclude;

        public IReadOnlyList<BLPlayerGroupTriggerAction> ActionsOnInclude => PlayerGroupUpdate.ActionsOnInclude;

        public int PermanentlyExcluded { get; }

        public int PermanentlyIncluded { get; }

        public int TotalIncluded { get; }

        public IReadOnlyList<BLPlayerGroupUsage> Usages { get; set; }

        /// <summary>
        /// Throws NullReferenceException when other is null. string.Compare orders a null Name
        /// before any string; for example, "alpha" sorts before "beta".
        /// </summary>
        public int CompareTo(BLPlayerGroup other)
        {
            return string.Compare(Name, other.Name, StringComparison.InvariantCulture);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
