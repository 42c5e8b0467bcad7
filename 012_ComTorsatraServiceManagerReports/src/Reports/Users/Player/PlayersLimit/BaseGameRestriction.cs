/*
 * Immutable pair of a restriction type and the date it was set, used as the base for restriction
 * classes.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
	internal class BaseGameRestriction
	{
		public BaseGameRestriction(GameRestrictionType type, DateTime setOnDate)
		{
			Type = type;
			SetOnDate = setOnDate;
		}

		public GameRestrictionType Type { get; }

		public DateTime SetOnDate { get; }
	}
}
