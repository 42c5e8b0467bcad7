/*
 * Adds a period name to the base restriction, along with a settable name and chips and time limits
 * that may be left null.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
	internal class GameRestriction : BaseGameRestriction
	{
		public GameRestriction(DateTime setOnDate, GameRestrictionType type, string periodName) : base(type, setOnDate)
		{
			PeriodName = periodName;
		}

		public string PeriodName { get; }

		public Money? ChipsLimit { get; set; }

		public long? TimeLimit { get; set; }

		public string Name { get; set; }
	}
}
