/*
 * Filter for the poker tournament history report, marked serializable and paged. It adds no fields
 * of its own: its constructors pass through to the regular tournament history filter base, and it
 * only sets the order in which the inherited filter fields are listed.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
	/// <summary>
	/// <para>Request: TGetTournamentHistoryFilter</para>
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.43")]
	class BLTournamentHistoryFilter : BLBaseRegularTournamentHistoryFilter
	{
		protected BLTournamentHistoryFilter()
		{
		}

		protected BLTournamentHistoryFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Deserialization constructor; restoring the stored fields is left to the base class.
		/// </summary>
		protected BLTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		/// <summary>
		/// The names refer to filter properties of the base class, listed in this order.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDateRange", "FinishDateRange", "TournamentId", "TournamentSettingId", "Caption",
				"SeriesId", "SeriesName", "BountyJpName", "Hand", "Wallets", "GameType", "BuyInCost", "BuyInPrizeFee",
				"BuyInFee", "KnockoutBounty", "BountyJpFee", "RebuyCost", "RebuyPrizeFee", "RebuyFee", "AddonCost", "AddonPrizeFee", "AddonFee",
				"Overlay", "GuaranteedPrize", "Registered", "Players", "ScheduleType", "Statuses", "Attribute", "Tags"
			};
		}

	}
}
