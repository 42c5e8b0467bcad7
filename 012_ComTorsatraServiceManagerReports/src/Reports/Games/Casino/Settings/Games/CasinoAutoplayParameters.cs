/*
 * Holds a game's autoplay settings: an on/off switch, a set of allowed spin counts, and two limit
 * groups, one for single wins and one for total losses.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class CasinoAutoplayParameters
	{
		public bool Enabled { get; set; }

		public ICollection<int> MaximumSpins { get; set; }

		public CasinoAutoplayLimit SingleWinLimits { get; set; }

		public CasinoAutoplayLimit TotalLossLimits { get; set; }
	}

	/// <summary>
	/// An immutable pair of an enabled flag and its list of limit values, fixed at construction.
	/// </summary>
	public class CasinoAutoplayLimit
	{
		public CasinoAutoplayLimit(bool enabled, ICollection<int> limits)
		{
			Enabled = enabled;
			Limits = limits;
		}

		public bool Enabled { get; }

		public ICollection<int> Limits { get; }
	}
}
