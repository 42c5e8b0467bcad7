/*
 * Shared state between the action logic and the form. The logic fills in player data, grouped
 * restrictions, combo items and the Save callback. The form then sets its two refresh callbacks,
 * so server responses can reach the UI through this object without either side holding the other.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
	internal class GameRestrictionsBean
	{
		public bool ReadOnly { get; set; }
		public string Login { get; set; }
		public string FullName { get; set; }
		/// <summary>
		/// Restrictions grouped per type and reference id, and one key can hold several entries.
		/// The save callback replaces whole lists per key rather than merging entries.
		/// </summary>
		public IDictionary<RestrictionKey, ICollection<BaseGameRestrictionEditable>> RestrictionsDictionary { get; set; }
		public ComboDictionaryItems<RestrictionKey> RestrictionTypes { get; set; }
		public BLGameRestrictionType GameRestrictionTypes { get; set; }
		public GameRestrictionsService GameRestrictionsService { get; set; }
		public IFormatProvider FormatProvider { get; set; }
		public BLBaseGUID DefaultWalletType { get; set; }
		public BoolHandler UpdateGUIAfterLoading { get; set; }
		public BoolHandler UpdateGUIAfterSaving { get; set; }
		public SimpleHandler Save { get; set; }

		/// <summary>
		/// Key equality comes from Tuple, which compares both items with their own Equals, so a key
		/// rebuilt from the same type and reference id finds the same entry.
		/// </summary>
		public class RestrictionKey : Tuple<BLBaseGUID, BLBaseGUID>
		{
			public RestrictionKey(BLBaseGUID restrictionType, BLBaseGUID restrictionReferenceId) : base(restrictionType, restrictionReferenceId) { }
			public BLBaseGUID Type => Item1;
		}
	}
}
