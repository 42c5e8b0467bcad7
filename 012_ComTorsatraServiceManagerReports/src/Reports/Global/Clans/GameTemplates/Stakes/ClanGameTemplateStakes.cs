/*
 * Holds a non-empty list of poker stake levels and, at construction, picks its lowest and highest
 * levels by LowStake. These two levels drive the display text, for example "0.01/0.02 -
 * 1000/2000". They also drive ordering, which compares the lowest level first and the highest only
 * on a tie. Equality compares the full level lists, and the hash folds every level in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes;

internal class ClanGameTemplateStakes : IEquatable<ClanGameTemplateStakes>, IComparable, IComparable<ClanGameTemplateStakes> {
	private readonly PokerStakes minStake;
	private readonly PokerStakes maxStake;

	public ClanGameTemplateStakes(IReadOnlyList<PokerStakes> pokerStakes) {
		// Rejecting an empty list matters because First and Last below would otherwise throw.
		if (pokerStakes == null || !pokerStakes.Any()) {
			throw new TorsatraException("pokerStakes cant be null or empty");
		}

		PokerStakes = pokerStakes;

		// Only minStake and maxStake use the sorted order, and PokerStakes keeps the caller's
		// order. OrderBy is stable, so among levels with equal LowStake the last one given becomes
		// maxStake.
		IReadOnlyList<PokerStakes> orderedPokerStakes = PokerStakes.OrderBy(stake => stake.LowStake).ToList();

		minStake = orderedPokerStakes.First();
		maxStake = orderedPokerStakes.Last();
	}

	public IReadOnlyList<PokerStakes> PokerStakes { get; }

	public string GetDescription() {
		string minDescription = Format(minStake);

		// One level gives only "1/2". The levels 0.5/1 and 1/2 give "0.5/1 - 1/2".
		if (PokerStakes.Count == 1) {
			return minDescription;
		}

		string maxDescription = Format(maxStake);

		return $"{minDescription} - {maxDescription}";
	}

	private static string Format(PokerStakes pokerStakes) {
		// "0.##" shows at most two decimals and drops trailing zeros, so 0.10m prints as "0.1" and
		// 2m as "2".
		return $"{pokerStakes.LowStake:0.##}/{pokerStakes.HighStake:0.##}";
	}

	public static ClanGameTemplateStakes CreateDefault() {
		return new ClanGameTemplateStakes(new List<PokerStakes> {
			new(0.01m, 0.02m),
			new(0.05m, 0.1m),
			new(0.1m, 0.2m),
			new(0.5m, 1m),
			new(1, 2),
			new(2, 4),
			new(5, 10),
			new(10, 20),
			new(20, 40),
			new(50, 100),
			new(100, 200),
			new(200, 400),
			new(300, 600),
			new(500, 1000),
			new(1000, 2000),
		});
	}

	public bool Equals(ClanGameTemplateStakes other) {
		if (other == null) {
			return false;
		}

		if (ReferenceEquals(this, other)) {
			return true;
		}

		return CollectionUtils.AreIdentical(PokerStakes, other.PokerStakes);
	}

	public override bool Equals(object obj) {
		if (obj == null) {
			return false;
		}

		if (ReferenceEquals(this, obj)) {
			return true;
		}

		if (obj.GetType() != GetType()) {
			return false;
		}

		return Equals((ClanGameTemplateStakes)obj);
	}

	public override int GetHashCode() {
		// Each step computes (current * 397) ^ levelHash, so the same levels in a different order
		// usually hash differently.
		return PokerStakes.Aggregate(1, (current, pokerStakes) => current * 397 ^ pokerStakes.GetHashCode());
	}

	public int CompareTo(ClanGameTemplateStakes other) {
		if (other == null) {
			return 1;
		}

		// Two sets with the same lowest level are ordered by their highest level.
		return minStake.Equals(other.minStake)
			? maxStake.CompareTo(other.maxStake)
			: minStake.CompareTo(other.minStake);
	}

	public int CompareTo(object obj) {
		// A null argument casts to null and returns 1, while any other type throws
		// InvalidCastException.
		return CompareTo((ClanGameTemplateStakes)obj);
	}
}
