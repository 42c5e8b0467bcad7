/*
 * Enumerates the option kinds a tournament setting can carry. Each attribute pairs the member with
 * the Abbreviation member of the same name and a resource key. Only Addon and Rebuys have explicit
 * values, 0 and 1; every later member counts on from there, so Boost is 2 and BombPot is 21.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    /// <summary>
    /// Values after Rebuys are implicit, so inserting a member anywhere but the end shifts every
    /// number after it; for example, a new member placed before Flipout would move Flipout from 18
    /// to 19.
    /// </summary>
    public enum TounamentSettingOptionType
    {
        [EnumDescription(Abbreviation.Addon, "Tournament Settings Option_Addon")]
        Addon = 0,

        /// <summary>
        /// The key for Rebuys describes a combined rebuy and add-on option, separate from the Addon
        /// key above.
        /// </summary>
        [EnumDescription(Abbreviation.Rebuys, "Tournament Settings Option_Rebuy-Addon")]
        Rebuys = 1,

        [EnumDescription(Abbreviation.Boost, "Tournament Settings Option_Boost")]
        Boost,

        [EnumDescription(Abbreviation.MultiEntry, "Tournament Settings Option_Multi-Entry")]
        MultiEntry,

        [EnumDescription(Abbreviation.ReEntry, "Tournament Settings Option_Re-Entry")]
        ReEntry,

        /// <summary>
        /// Both knockout members use bounty keys: SingleKnockout for a single tournament and
        /// MultipleKnockout across multiple tournaments.
        /// </summary>
        [EnumDescription(Abbreviation.SingleKnockout, "Tournament Settings Option_Bounty - Single Tournament")]
        SingleKnockout,

        [EnumDescription(Abbreviation.MultipleKnockout, "Tournament Settings Option_Bounty - Multiple Tournament")]
        MultipleKnockout,

        [EnumDescription(Abbreviation.LateRegistration, "Tournament Settings Option_Late Registration")]
        LateRegistration,

        [EnumDescription(Abbreviation.LateRegistrationProtection, "Tournament Settings Option_Late Registration Protection")]
        LateRegistrationProtection,

        [EnumDescription(Abbreviation.TimeLimited, "Tournament Settings Option_Time - Limited Tournament")]
        TimeLimited,

        [EnumDescription(Abbreviation.Shootout, "Tournament Settings Option_Shootout")]
        Shootout,

        [EnumDescription(Abbreviation.GuaranteedPrize, "Tournament Settings Option_Guaranteed Prize Pool")]
        GuaranteedPrize,

        [EnumDescription(Abbreviation.MoveBuyIn, "Tournament Settings Option_Move Buy-In")]
        MoveBuyIn,

        [EnumDescription(Abbreviation.Anonymous, "Tournament Settings Option_Anonymous")]
        Anonymous,

        [EnumDescription(Abbreviation.PauseOnFinal, "Tournament Settings Option_Pause Before Final Table")]
        PauseOnFinal,

        /// <summary>
        /// DealMaking has a capital M here, while WindfallOptionType spells it Dealmaking.
        /// </summary>
        [EnumDescription(Abbreviation.DealMaking, "Tournament Settings Option_Dealmaking")]
        DealMaking,

        [EnumDescription(Abbreviation.Password, "Tournament Settings Option_Password")]
        Password,

        [EnumDescription(Abbreviation.KickInactivePlayers, "Tournament Settings Option_Kick Inactive Players")]
        KickInactivePlayers,

        [EnumDescription(Abbreviation.Flipout, "Tournament Settings Option_Flipout")]
        Flipout,

        [EnumDescription(Abbreviation.AllInOrFold, "Tournament Settings Option_All In or Fold")]
        AllInOrFold,

        [EnumDescription(Abbreviation.BountyJackpot, "Tournament Settings Option_Bounty Jackpot")]
        BountyJackpot,

        [EnumDescription(Abbreviation.BombPot, "Tournament Settings Option_Bomb Pot")]
        BombPot
    }
}
