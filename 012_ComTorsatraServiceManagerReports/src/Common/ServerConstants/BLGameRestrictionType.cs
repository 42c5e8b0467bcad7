/*
 * Turns the transport layer's game restriction type values into get-only BLBaseGUID properties,
 * each built with 0 as its first argument. The constructor also groups some of them into two
 * read-only lists. It assigns the individual properties first and then builds the lists from them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLGameRestrictionType
	{
		public BLGameRestrictionType( TransportLayer.TGameRestrictionType gameRestrictionType )
		{
			DepositLimit = new BLBaseGUID( 0, gameRestrictionType.DEPOSIT_LIMIT );
			EstimatedMonthlySpend = new BLBaseGUID( 0, gameRestrictionType.ESTIMATED_MONTHLY_SPEND );
			PokerBuyInLimit = new BLBaseGUID( 0, gameRestrictionType.POKER_BUY_IN_LIMIT );
			PokerLossLimit = new BLBaseGUID( 0, gameRestrictionType.POKER_LOSS_LIMIT );
			GameTimeLimit = new BLBaseGUID( 0, gameRestrictionType.GAME_TIME_LIMIT );
			SelfExclusion = new BLBaseGUID( 0, gameRestrictionType.SELF_EXCLUSION );
			SelfExclusionRofus = new BLBaseGUID( 0, gameRestrictionType.SELF_EXCLUSION_ROFUS );
			TimeReminder = new BLBaseGUID( 0, gameRestrictionType.TIME_REMINDER );
			RemoteSystemLossLimit = new BLBaseGUID( 0, gameRestrictionType.REMOTE_SYSTEM_LOSS_LIMIT );
			RemoteSystemSelfExclusion = new BLBaseGUID( 0, gameRestrictionType.REMOTE_SYSTEM_SELF_EXCLUSION );

			// Built after the assignments above, so the list holds the values just created; moved
			// earlier, it would capture unassigned defaults. It holds five entries in its own
			// order. GameTimeLimit, TimeReminder, SelfExclusionRofus and LimitsOnPokerSessions are
			// in neither list.
			PeriodRestrictionTypes = new BLBaseGUID[]
			{
				DepositLimit,
				PokerBuyInLimit,
				PokerLossLimit,
				EstimatedMonthlySpend,
				RemoteSystemLossLimit
			};

			// Only SelfExclusion and RemoteSystemSelfExclusion go here; SelfExclusionRofus is left
			// out.
			ExclusionRestrictionTypes = new BLBaseGUID[]
			{
				SelfExclusion,
				RemoteSystemSelfExclusion
			};

			LimitsOnPokerSessions = new BLBaseGUID( 0, gameRestrictionType.LIMITS_ON_POKER_SESSIONS );
		}

		public BLBaseGUID LimitsOnPokerSessions { get; }

		public BLBaseGUID DepositLimit { get; }

		public BLBaseGUID EstimatedMonthlySpend { get; }

		public BLBaseGUID SelfExclusionRofus { get; }

		public BLBaseGUID PokerBuyInLimit { get; }

		public BLBaseGUID PokerLossLimit { get; }

		public BLBaseGUID GameTimeLimit { get; }

		public BLBaseGUID SelfExclusion { get; }

		public BLBaseGUID TimeReminder { get; }

		public BLBaseGUID RemoteSystemLossLimit { get; }

		public BLBaseGUID RemoteSystemSelfExclusion { get; }

		/// <summary>
		/// Backed by an array, so callers get indexed access and Count through IReadOnlyList.
		/// </summary>
		public IReadOnlyList<BLBaseGUID> PeriodRestrictionTypes { get; }

		public IReadOnlyList<BLBaseGUID> ExclusionRestrictionTypes { get; }
	}
}
