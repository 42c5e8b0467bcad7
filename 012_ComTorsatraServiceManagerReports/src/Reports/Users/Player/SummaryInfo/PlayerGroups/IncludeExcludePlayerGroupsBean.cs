/*
 * Holds the state that the include/exclude logic and its form both work on: the groups to show,
 * how many selected players are in each, the chosen group ids, the options, and the callbacks
 * between the two.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class IncludeExcludePlayerGroupsBean
	{
		public IDictionary<BLBaseGUID, string> PlayerGroups { get; set; }
		/// <summary>
		/// Per-group count that the forms compare with Players.Count to tell whether all, some or
		/// none of the selected players are in a group.
		/// </summary>
		public IDictionary<BLBaseGUID, int> PlayerGroupUsages { get; set; }
		/// <summary>
		/// The chosen ids that Save sends to the server.
		/// </summary>
		public ICollection<BLBaseGUID> PlayerGroupIds { get; set; }
		public ICollection<BLPlayer> Players { get; set; }
		public bool PerformActions { get; set; }
		public bool IncludeExludePermanently { get; set; }
		public Action<bool> OnLoad;
		public Action Save;
		public Action<bool> OnSave;
	}
}
