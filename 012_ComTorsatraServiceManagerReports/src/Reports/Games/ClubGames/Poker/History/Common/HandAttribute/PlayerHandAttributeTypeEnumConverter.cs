/*
 * Gives GuidEnumConverter its lookup table by mapping five PlayerHandAttributeType values to the
 * ids held in a PlayerHandAttributeTypeIds instance.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute
{
    internal class PlayerHandAttributeTypeEnumConverter : GuidEnumConverter<PlayerHandAttributeType>
    {
        /// <summary>
        /// The ids come from the object passed in, so the mapping follows whatever ids that
        /// instance holds. Enum values that are not listed get no entry, and a repeated key would
        /// make the dictionary initializer throw.
        /// </summary>
        public PlayerHandAttributeTypeEnumConverter(PlayerHandAttributeTypeIds playerHandAttributeType)
            : base(new Dictionary<PlayerHandAttributeType, BLBaseGUID>
                   {
                       {PlayerHandAttributeType.Pbl, playerHandAttributeType.Pbl},
                       {PlayerHandAttributeType.Fr, playerHandAttributeType.Fr},
                       {PlayerHandAttributeType.Fe, playerHandAttributeType.Fe},
                       {PlayerHandAttributeType.Fsh, playerHandAttributeType.Fsh},
                       {PlayerHandAttributeType.NewPlayer, playerHandAttributeType.NewPlayer}
                   })
        {
        }
    }
}
