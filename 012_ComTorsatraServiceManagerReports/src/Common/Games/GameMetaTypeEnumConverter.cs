/*
 * Builds a fixed table that pairs each of five GameMetaType values with the GUID that
 * BLGameMetaTypes holds for it, and passes that table to the GuidEnumConverter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal class GameMetaTypeEnumConverter : GuidEnumConverter<GameMetaType>
    {
        /// <summary>
        /// The GUIDs are read from gameMetaTypes when this constructor runs, and only these five
        /// members get an entry.
        /// </summary>
        public GameMetaTypeEnumConverter(BLGameMetaTypes gameMetaTypes) : base(
            new Dictionary<GameMetaType, BLBaseGUID>()
            {
                { GameMetaType.Poker, gameMetaTypes.Poker },
                { GameMetaType.ChinesePoker, gameMetaTypes.ChinesePoker },
                { GameMetaType.Casino, gameMetaTypes.Casino },
                { GameMetaType.Rummy, gameMetaTypes.Rummy },
                { GameMetaType.Remote, gameMetaTypes.Remote }
            })
        {}

    }

}
