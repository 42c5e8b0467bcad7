/*
 * Filter for the poker sit'n'go settings report. When built for a server it fixes the tourney type
 * to sit-and-go from the session's cached constants, and it shows a setting-ID text field and a
 * grouped three-state attribute selector. When the transport filter is built, InitFilter copies
 * the attribute states into it and then lets the base fill the rest. Besides the server
 * constructor, the class has a serialization constructor and a parameterless one, so a saved
 * filter can be restored.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
	[Serializable]
	[ClassVersion("1.31")]
	[Paging]
	internal class BLSitNGoFilter : BLBaseSitNGoSettingsFilter
	{
		/// <summary>
		/// Only the listed attribute groups are offered, and the tournament jackpot attribute is
		/// left out. InitFilter reads this field's States, so it must be assigned before the filter
		/// is sent.
		/// </summary>
		[TournamentGroupSelector(TournamentAttributeGroup.Gameplay, TournamentAttributeGroup.Seats, TournamentAttributeGroup.OfcFantasy, TournamentAttributeGroup.Contributions, TournamentAttributeGroup.Prizes, TournamentAttributeGroup.Satellites, TournamentAttributeGroup.Other)]
		[ExcludeTournamentGroupSelector(TournamentAttribute.TournamentJackpot)]
		private TournamentGroupAttributesMultiSelector tournamentAttribute;

		protected BLSitNGoFilter(IServer server) : base(server)
		{
			// The constants come from the per-server session cache, so the sit-and-go value
			// matches the server this filter queries.
			var blConstants = SessionDataCache.Instance[server].Constants;
			tourneyType = blConstants.TourneyTypes.SitAndGo;
		}

		protected BLSitNGoFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLSitNGoFilter()
		{
		}

		[FilterCategory]
		[DisplayText("Sit'n'go setting ID")]
		[EditMaskString(EditMaskKeys.GENERAL_TEXT_EDIT)]
		public string SngSettingId
		{
			// The property reads and writes the base's SettingId, so this field is the one the
			// base puts into the request.
			get { return SettingId; }
			set { SettingId = value; }
		}

		[FilterCategory]
		[DisplayText("Attribute")]
		public TournamentGroupAttributesMultiSelector Attribute
		{
			get { return tournamentAttribute; }
			set { tournamentAttribute = value; }
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException unless the base passes a poker tournament
			// settings filter.
			var filter = (TPokerTournamentSettingsFilter)baseFilter;
			// The attributes are set before base.InitFilter runs, so the base works on a filter
			// that already carries them.
			filter.attributes = TLConverter.PrepareAttributeStates(tournamentAttribute.States);
			return base.InitFilter(baseFilter);
		}

		public override string[] GetOrderProperties()
		{
			// A new array is returned on each call. It lists SngSettingId and Attribute from this
			// class together with names it does not declare, in the order shown.
			return new[]
			{
				"SngSettingId", "Caption", "SeriesId", "SeriesName", "BountyJpName", "Wallets", "GameType",
				"BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty", "BountyJpFee", "RebuyCost",
				"RebuyPrizeFee", "RebuyFee", "AddonCost", "AddonPrizeFee", "AddonFee", "GuaranteedPrize", "Status", "Tags", "Attribute"
			};
		}
	}
}
