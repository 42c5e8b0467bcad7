/*
 * A sortable grid cell value that pairs a total count with an active count, ordered by total first
 * and active second.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	internal class GameCountColumnValue : IComparable, IComparable<GameCountColumnValue>
	{
		private readonly int count;
		private readonly int activeCount;

		public GameCountColumnValue(int count, int activeCount)
		{
			this.count = count;
			this.activeCount = activeCount;
		}

		#region IComparable implementation
		/// <inheritdoc />
		public int CompareTo(object obj) => CompareTo((GameCountColumnValue)obj);
		#endregion

		#region IComparable<GameCountColumnValue> Members

		/// <inheritdoc />
		public int CompareTo(GameCountColumnValue other)
		{
			if (count != other.count)
			{
				// For example, totals 5 and 3 give a positive result, so the first sorts after the
				// second. Active counts decide only when totals are equal.
				return count - other.count;
			}

			return activeCount - other.activeCount;
		}
		#endregion

		/// <summary>
		/// A total of zero or less shows "0". Otherwise, for example, 2 active out of 7 shows "2
		/// (7)".
		/// </summary>
		public override string ToString() => count <= 0 ? "0" : $"{activeCount} ({count})";
	}
}
