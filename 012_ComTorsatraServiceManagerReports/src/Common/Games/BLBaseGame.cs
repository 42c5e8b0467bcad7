/*
 * Builds the read-only business model of one game from its transport object. Each transport GUID
 * becomes a base GUID, the option GUIDs become a private list, and the meta type GUID becomes an
 * enum through the supplied meta type table. Derived game classes add their own fields on top of
 * these.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// The base class for game types.
    /// </summary>
    public abstract class BLBaseGame
    {
        /// <summary>
        /// Kept private and exposed only through Options as a read-only wrapper, so callers cannot
        /// add or remove options.
        /// </summary>
        private readonly List<BLBaseGUID> options;

        protected BLBaseGame(TAbstractGame transport, BLGameMetaTypes gameMetaTypes)
        {
            Guid = transport.guid.GetBaseGUID();
            options = TLConverter.GetBaseGuidList(transport.options);
            Wallet = transport.wallet.GetBaseGUID();
            GameType = transport.gameType.GetBaseGUID();
            // A new converter is built for each game from the meta types passed in, and it maps
            // the meta type's base GUID to the GameMetaType enum.
            GameMetaType = new GameMetaTypeEnumConverter(gameMetaTypes).CreateEnum(transport.gameMetaType.GetBaseGUID());
            FilterCategory = transport.filterCategory.GetBaseGUID();
            Name = transport.name;
            Caption = transport.caption;
        }

        public BLBaseGUID Guid { get; }
        /// <summary>
        /// Each read creates a new read-only wrapper over the same list, not a copy of it.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> Options => options.AsReadOnly();
        public string Name { get; }
        public BLBaseGUID Wallet { get; }
        public BLBaseGUID GameType { get; }
        public string Caption { get; }
        public GameMetaType GameMetaType { get; }
        public BLBaseGUID FilterCategory { get; }

        /// <summary>
        /// Gets game caption.
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }
    }
}
