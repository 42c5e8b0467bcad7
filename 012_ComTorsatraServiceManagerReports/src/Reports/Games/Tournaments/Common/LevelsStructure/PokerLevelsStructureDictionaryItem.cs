/*
 * Dictionary entry for one level structure, built from either a blind structure transport item or
 * a Chinese poker points structure transport item. Both constructors lead to one private
 * constructor, which sets the inherited Editable flag and HasZeroAnteLevel.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    class PokerLevelsStructureDictionaryItem : BLStatusEntityItem
    {
        /// <summary>
        /// The points transport gives no zero-ante flag, so HasZeroAnteLevel is always false for
        /// these items.
        /// </summary>
        protected PokerLevelsStructureDictionaryItem(TChinesePokerPointsStructureItem transport, IServer server)
            : this(false, transport.editable, transport, server)
        {
        }

        protected PokerLevelsStructureDictionaryItem(TBlindStructureItem transport, IServer server)
            : this(transport.hasZeroAnteLevel, transport.editable, transport, server)
        {
        }

        private PokerLevelsStructureDictionaryItem(bool hasZeroAnteLevel, bool editable, TEntityItem entityItem, IServer server) : base(entityItem, server)
        {
            Editable = editable;
            HasZeroAnteLevel = hasZeroAnteLevel;
        }

        public bool HasZeroAnteLevel { get; }
    }
}
