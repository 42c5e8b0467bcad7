/*
 * Abstract base for poker-tables missions built on a card combination; it adds a game type, a
 * combination ID and a required count of combinations to PokerTablesMission. The constructor
 * routes each value through its property setter. A null game type or combination therefore raises
 * ArgumentNullException, and a zero count raises TorsatraException, before the object exists. A
 * PocketCardsCombination is created once per mission and exposed through a getter-only property,
 * so it cannot be replaced after construction.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables
{
    internal abstract class PokerTablesCardsCombinationMission : PokerTablesMission
    {
        private BLBaseGUID gameType;
        private int combinationsNumber;
        private BLBaseGUID combination;
        
        protected PokerTablesCardsCombinationMission(IReadOnlyList<MissionName> names, BLBaseGUID gameType, int combinationsNumber
            , BLBaseGUID combination)
            : base(names)
        {
            GameType = gameType;
            CombinationsNumber = combinationsNumber;
            Combination = combination;
            
            // Created only after the three checked assignments above succeed.
            PocketCardsCombination = new PocketCardsCombination();
        }

        /// <summary>
        /// Null is refused through the throw expression and any non-null BLBaseGUID is accepted;
        /// Combination below follows the same rule.
        /// </summary>
        public BLBaseGUID GameType
        {
            get => gameType;
            set => gameType = value ?? throw new System.ArgumentNullException(nameof(GameType));
        }

        public int CombinationsNumber
        {
            get => combinationsNumber;
            set
            {
                // Zero is the only refused value; negative counts are stored.
                if (value == 0)
                {
                    throw new TorsatraException("CombinationsNumber cant be zero");
                }

                combinationsNumber = value;
            }
        }
        
        public BLBaseGUID Combination
        {
            get => combination;
            set => combination = value ?? throw new System.ArgumentNullException(nameof(Combination));
        }
        
        public PocketCardsCombination PocketCardsCombination { get; }
    }
}
