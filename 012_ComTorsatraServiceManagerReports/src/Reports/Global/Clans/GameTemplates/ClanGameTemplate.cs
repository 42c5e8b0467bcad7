/*
 * Holds the settings of a clan poker game template. ClanGameTemplate copies stakes and antes into
 * private lists through setters that reject null, and for stakes an empty list too, so a built
 * template always has at least one stake. The other settings are plain settable properties with no
 * checks. BuyIn pairs MinBb and MaxBb values without checking their order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class BuyIn
	{
		public BuyIn(int minBb, int maxBb)
		{
			MinBb = minBb;
			MaxBb = maxBb;
		}
		public int MinBb { get; }
		public int MaxBb { get; }
	}

	internal class ClanGameTemplate : Entity
	{
		private readonly List<PokerStakes> stakes;
		private readonly List<decimal> antes;

		public ClanGameTemplate(
			IReadOnlyList<PokerStakes> stakes,
			IReadOnlyList<decimal> antes)
		{
			// The lists must exist before the setters run, since the setters clear and refill
			// them.
			this.stakes = new List<PokerStakes>();
			this.antes = new List<decimal>();

			SetStakes(stakes);
			SetAntes(antes);
		}

		public BuyIn BuyIn { get; set; }
		public bool DisconnectionProtection { get; set; }
		public IReadOnlyList<decimal> ExpirationHours { get; set; }
		public BLBaseGUID GameId { get; set; }
		public IReadOnlyList<GameSpeed> GameSpeed { get; set; }
		public IReadOnlyList<BLBaseGUID> Limits { get; set; }
		public bool Password { get; set; }
		public BLBaseGUID RakeStructureId { get; set; }
		public string RakeStructureName { get; set; }
		public IReadOnlyList<int> Seats { get; set; }
		/// <summary>
		/// Read-only views over the private lists, so callers cannot change stakes or antes.
		/// </summary>
		public IReadOnlyList<PokerStakes> Stakes => stakes.AsReadOnly();
		public IReadOnlyList<decimal> Antes => antes.AsReadOnly();
		public GameTemplateStatus Status { get; set; }
		public BLBaseGUID UserAccessRuleId { get; set; }
		public string UserAccessRuleName { get; set; }

		/// <summary>
		/// Stakes must be non-null and non-empty. An empty list throws TorsatraException.
		/// </summary>
		private void SetStakes(IReadOnlyList<PokerStakes> stakes)
		{
			if (stakes == null)
			{
				throw new System.ArgumentNullException(nameof(stakes));
			}
			if (!stakes.Any())
			{
				throw new TorsatraException("stakes cant be empty");
			}

			// The checks run before Clear, so a rejected input never leaves a half-filled list.
			this.stakes.Clear();
			this.stakes.AddRange(stakes);
		}

		private void SetAntes(IReadOnlyList<decimal> antes)
		{
			if (antes == null)
			{
				throw new System.ArgumentNullException(nameof(antes));
			}

			// Unlike stakes, an empty antes list is accepted.
			this.antes.Clear();
			this.antes.AddRange(antes);
		}
	}
}
