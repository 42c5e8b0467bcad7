/*
 * Base for a named tournament level structure whose list of levels can never be empty. The
 * constructor checks both rules, and every SetLevels call checks the levels rule again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    abstract class PokerLevelsStructure : Entity
    {
        private readonly List<IPokerLevelsStructureLevel> levels;

        protected PokerLevelsStructure(BLBaseGUID id, string name, IReadOnlyList<IPokerLevelsStructureLevel> levels)
            : base(id)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            Name = name;
            this.levels = new List<IPokerLevelsStructureLevel>();
            SetLevels(levels);
        }

        public string Name { get; }

        /// <summary>
        /// Returns a read-only wrapper over the internal list, so callers see later SetLevels
        /// changes but cannot change the list through it.
        /// </summary>
        public IReadOnlyList<IPokerLevelsStructureLevel> Levels => levels.AsReadOnly();

        public void SetLevels(IReadOnlyList<IPokerLevelsStructureLevel> levels)
        {
            if (levels == null)
                throw new ArgumentNullException(nameof(levels));
            // Both checks run before Clear, so a rejected call leaves the previous levels in
            // place.
            if (!levels.Any())
                throw new TorsatraException($"{nameof(levels)} cant be empty");

            this.levels.Clear();
            this.levels.AddRange(levels);
        }
    }
}
