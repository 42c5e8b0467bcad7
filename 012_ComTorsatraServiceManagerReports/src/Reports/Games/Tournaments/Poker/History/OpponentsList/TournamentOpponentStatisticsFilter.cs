/*
 * Shared base for the player and server opponent statistics filters. It holds the date period,
 * currency wallets, game type, login and nickname upload data, a games-together range and six
 * suspicion toggles. GetTransport maps all of these into one TTournamentOpponentStatisticsFilter.
 * Subclasses show Login and Nickname under their own names and set the field order. The toggles
 * become server GUIDs taken from the session constants cache for the filter's Server.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	abstract class TournamentOpponentStatisticsFilter : BLReportBaseFilter
	{
		protected TournamentOpponentStatisticsFilter()
		{
		}

		/// <summary>
		/// Only this constructor sets the defaults: a rolling one-week period and at least 20 games
		/// together. Setting From needs GamesTogether to exist already at this point. The
		/// parameterless and deserializing constructors leave these values as they are.
		/// </summary>
		protected TournamentOpponentStatisticsFilter(IServer server)
		: base(server)
		{
			DatePeriod = new BLDateRange(RollingPeriodType.Week);
			GamesTogether.From = 20;
		}

		protected TournamentOpponentStatisticsFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
		{
		}

		[FilterCategory, DisplayText("Date period")]
		public BLDateRange DatePeriod { get; set; }

		[FilterCategory, DisplayText("Currency")][field: GeneralCurrencySelector(false)]
		public WalletGroupedMultiSelector Wallets { get; set; }

		[FilterCategory, DisplayText("Game type")][field: DictionarySelector("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL", true)]
		public ListSelector GameType { get; set; }

		/// <summary>
		/// Protected. Subclasses read and write it through their own public properties, and
		/// GetTransport copies it into playerLogin.
		/// </summary>
		[field: QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
		protected UploadFilterData<string> Login { get; set;
		}

		/// <summary>
		/// Protected. Subclasses read and write it through their own public properties, and
		/// GetTransport copies it into nickname.
		/// </summary>
		[field: QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
		protected UploadFilterData<string> Nickname { get; set;
		}

		/// <summary>
		/// Sent as gamesNumber. With the default From of 20, pairs with fewer shared games are
		/// excluded by the filter range.
		/// </summary>
		[FilterCategory, DisplayText("Games together")]
		public BLLongRange GamesTogether { get; set; }

		/// <summary>
		/// Each of the six toggles adds one suspicion id in PrepareSuspicions when it is true.
		/// </summary>
		[SuspicionsCategory, DisplayText("Both ROI is positive"), DescriptionText("Each players individual ROI when playing together is positive"), ToggleSwitch]
		public bool RoiPositive { get; set; }

		[SuspicionsCategory, DisplayText("Both ROI improved"), DescriptionText("Each players individual ROI improves when playing together"), ToggleSwitch]
		public bool RoiImproved { get; set; }

		[SuspicionsCategory, DisplayText("Collective ROI improved"), DescriptionText("The Collective ROI playing together is better than their Collective ROI playing apart"), ToggleSwitch]
		public bool CollectiveRoiImproved { get; set; }

		[SuspicionsCategory, DisplayText("Same IPs"), DescriptionText("Players uses the same IP addresses"), ToggleSwitch]
		public bool SameIp { get; set; }

		[SuspicionsCategory, DisplayText("Same country"), DescriptionText("Players located in the same country"), ToggleSwitch]
		public bool SameCountry { get; set; }

		[SuspicionsCategory, DisplayText("Registered simultaneously"), DescriptionText("Players registered simultaneously (within 24 hours)"), ToggleSwitch]
		public bool RegisteredSimultaneously { get; set; }

		/// <summary>
		/// playerLogin and nickname are created empty first, because SetUploadFilterData then fills
		/// these existing objects from Login and Nickname.
		/// </summary>
		public override Object GetTransport()
		{
			TTournamentOpponentStatisticsFilter transport = new TTournamentOpponentStatisticsFilter
			                                                {
				                                                period = TLConverter.PrepareDateRange(DatePeriod, false),
				                                                walletType = TLConverter.PrepareGUIDArray(Wallets),
				                                                tournamentType = TLConverter.PrepareGUIDArray(GameType),
				                                                gamesNumber = TLConverter.PrepareLongRange(GamesTogether),
				                                                suspicions = PrepareSuspicions(),
				                                                playerLogin = new TGamerLogin(),
				                                                nickname = new TGamerNickname()
			                                                };

			this.SetUploadFilterData(Login, transport.playerLogin);
			this.SetUploadFilterData(Nickname, transport.nickname);

			return InitFilter(transport);
		}

		/// <summary>
		/// Adds one id for each toggle that is on, always in declaration order. For example, with
		/// RoiPositive and SameIp on, the array holds two GUIDs: the RoiPositive id, then the
		/// SameIp id. With every toggle off, an empty list goes to the converter.
		/// </summary>
		TGuid[] PrepareSuspicions()
		{
			// The ids come from the cached constants for this filter's Server, so they match that
			// server's dictionary.
			ServerConstants.TournamentOpponentSuspicionsIds suspicions = SessionDataCache.Instance[Server].Constants.TournamentOpponentSuspicions;
			List<BLBaseGUID> values = new List<BLBaseGUID>();

			if (RoiPositive)
			{
				values.Add(suspicions.RoiPositive);
			}

			if (RoiImproved)
			{
				values.Add(suspicions.RoiImproved);
			}

			if (CollectiveRoiImproved)
			{
				values.Add(suspicions.CollectiveRoiImproved);
			}

			if (SameIp)
			{
				values.Add(suspicions.SameIp);
			}

			if (SameCountry)
			{
				values.Add(suspicions.SameCountry);
			}

			if (RegisteredSimultaneously)
			{
				values.Add(suspicions.RegisteredSimultaneously);
			}

			return TLConverter.PrepareGUIDArray(values);
		}

		/// <summary>
		/// Groups the six toggles under a "Suspicions" category, passing 6 as its order value to
		/// the base category.
		/// </summary>
		class SuspicionsCategoryAttribute : OrderedCategoryAttribute
		{
			public SuspicionsCategoryAttribute()
			: base("Suspicions", 6)
			{
			}
		}
	}
}
