/*
 * Holds poker-session limits in two parts, a cooldown and a loss limit, each with a period, a
 * remaining period and a finish date, plus a Deleting flag. The finish dates are not nullable, so
 * they stay DateTime.MinValue when never set.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
	internal class LimitsOnPokerSessionsGameRestriction : BaseGameRestriction
	{
		public LimitsOnPokerSessionsGameRestriction(GameRestrictionType type, DateTime setOnDate) : base(type, setOnDate)
		{
		}

		public bool Cooldown { get; set; }

		public DateTime CooldownFinishDate { get; set; }

		public long? CooldownPeriod { get; set; }

		public long? CooldownPeriodLeft { get; set; }

		public bool Deleting { get; set; }

		public Money? LossAmount { get; set; }

		public Money? LossAmountLeft { get; set; }

		public DateTime LossFinishDate { get; set; }

		public long? LossPeriod { get; set; }

		public long? LossPeriodLeft { get; set; }
	}
}
