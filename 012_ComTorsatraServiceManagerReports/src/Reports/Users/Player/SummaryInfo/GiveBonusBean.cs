/*
 * Extends BonusSettingsBean with a player count, a comment, a save callback taking a bool, and a
 * documentation page link.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	internal class GiveBonusBean : BonusSettingsBean
	{
		public int PlayersCount { get; set; }
		public string Comment { get; set; }
		public Action<bool> OnSave;

		public WebDocPageUrl WebDocPageUrl { get; set; }
	}
}
