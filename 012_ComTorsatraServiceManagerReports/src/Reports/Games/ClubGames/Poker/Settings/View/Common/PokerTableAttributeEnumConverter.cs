/*
 * Builds a two-way lookup between PokerTableAttribute enum members and the matching GUID objects
 * held by a BLPokerTableAttributes instance. The constructor builds one dictionary entry per enum
 * member and hands the finished map to the GuidEnumConverter base, which does the conversion
 * itself. The GUIDs are read from the supplied attributes object once, when the converter is
 * constructed. Later changes to that object do not reach an existing converter unless the same
 * GUID instances are mutated.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    /// <summary>
    /// The generic argument fixes the enum side of the mapping, so every key in the dictionary
    /// below must be a PokerTableAttribute member.
    /// </summary>
    internal class PokerTableAttributeEnumConverter : GuidEnumConverter<PokerTableAttribute>
    {
        /// <summary>
        /// Each entry pairs an enum member with a property of the same meaning, though some
        /// property names differ: StraddleRestraddle maps to Restraddle and DisconnectionProtection
        /// maps to Dp. The collection initializer calls Dictionary.Add, so listing the same enum
        /// member twice throws ArgumentException when the converter is created. A null
        /// pokerTableAttributes throws NullReferenceException before the base constructor runs. A
        /// new enum member needs its own line here, or it has no GUID in the map the base receives.
        /// </summary>
        public PokerTableAttributeEnumConverter(BLPokerTableAttributes pokerTableAttributes) :
            base(new Dictionary<PokerTableAttribute, BLBaseGUID>
                {
                    { PokerTableAttribute.Anonymous, pokerTableAttributes.Anonymous },
                    { PokerTableAttribute.Ante, pokerTableAttributes.Ante },
                    { PokerTableAttribute.Boost, pokerTableAttributes.Boost },
                    { PokerTableAttribute.Private, pokerTableAttributes.Private },
                    { PokerTableAttribute.Jackpot, pokerTableAttributes.Jackpot },
                    { PokerTableAttribute.Straddle, pokerTableAttributes.Straddle },
                    { PokerTableAttribute.StraddleRestraddle, pokerTableAttributes.Restraddle },
                    { PokerTableAttribute.RunItTwice, pokerTableAttributes.RunItTwice },
                    { PokerTableAttribute.RunItThreeTimes, pokerTableAttributes.RunItThreeTimes },
                    { PokerTableAttribute.Cap, pokerTableAttributes.Cap },
                    { PokerTableAttribute.DisconnectionProtection, pokerTableAttributes.Dp },
                    { PokerTableAttribute.Regular, pokerTableAttributes.Regular },
                    { PokerTableAttribute.Password, pokerTableAttributes.Password },
                    { PokerTableAttribute.ButtonBlind, pokerTableAttributes.ButtonBlind },
                    { PokerTableAttribute.Clan, pokerTableAttributes.Clan },
                    { PokerTableAttribute.AllInCashout, pokerTableAttributes.AllInCashout },
                    { PokerTableAttribute.FantasyClassic, pokerTableAttributes.FantasyClassic },
                    { PokerTableAttribute.FantasyNone, pokerTableAttributes.FantasyNone },
                    { PokerTableAttribute.FantasyProgressiveClassic, pokerTableAttributes.FantasyProgressiveClassic },
                    { PokerTableAttribute.FantasyProgressiveUnlimited, pokerTableAttributes.FantasyProgressiveUnlimited },
                    { PokerTableAttribute.FantasyUnlimited, pokerTableAttributes.FantasyUnlimited },
                    { PokerTableAttribute.Seats10Max, pokerTableAttributes.Seats10Max },
                    { PokerTableAttribute.Seats3Max, pokerTableAttributes.Seats3Max },
                    { PokerTableAttribute.Seats4Max, pokerTableAttributes.Seats4Max },
                    { PokerTableAttribute.Seats5Max, pokerTableAttributes.Seats5Max },
                    { PokerTableAttribute.Seats6Max, pokerTableAttributes.Seats6Max },
                    { PokerTableAttribute.Seats7Max, pokerTableAttributes.Seats7Max },
                    { PokerTableAttribute.Seats8Max, pokerTableAttributes.Seats8Max },
                    { PokerTableAttribute.Seats9Max, pokerTableAttributes.Seats9Max },
                    { PokerTableAttribute.SeatsHeadsUp, pokerTableAttributes.SeatsHeadsUp },
                    { PokerTableAttribute.Table, pokerTableAttributes.Table },
                    { PokerTableAttribute.Flipout, pokerTableAttributes.Flipout },
                    { PokerTableAttribute.AllInOrFold, pokerTableAttributes.AllInOrFold },
                    { PokerTableAttribute.BombPot, pokerTableAttributes.BombPot }
                })
        { }
    }
}
