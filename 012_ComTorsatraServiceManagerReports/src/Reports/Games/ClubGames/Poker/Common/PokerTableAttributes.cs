/*
 * Pairs a table's attribute list with its game meta type, which decides which attributes the
 * report descriptor hides; Contains is a linear search that uses the attribute type's equality.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerTableAttributes
	{
		public PokerTableAttributes(IReadOnlyList<PokerTableAttribute> attributeList, GameMetaType gameMetaType)
		{
			AttributeList = attributeList;
			GameMetaType = gameMetaType;
		}

		public IReadOnlyList<PokerTableAttribute> AttributeList { get; }
		public GameMetaType GameMetaType { get; }

		public bool Contains(PokerTableAttribute attribute) => AttributeList.Contains(attribute);
	}
}
