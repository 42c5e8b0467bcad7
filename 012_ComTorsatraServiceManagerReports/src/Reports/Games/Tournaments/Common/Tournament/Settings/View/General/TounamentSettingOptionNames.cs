/*
 * Maps each tournament setting option type to the short display label shown for it, using a fixed
 * table built once when the class is first used.
 */
using Com.Torsatra.ServiceManager.General;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    public static class TounamentSettingOptionNames
    {
        /// <summary>
        /// Filled only by the static constructor and never written afterwards.
        /// </summary>
        private static readonly IDictionary<TounamentSettingOptionType, string> optionNames;

        static TounamentSettingOptionNames()
        {
            // An option type left out of this initializer has no label and makes GetOptionName
            // throw. A type added twice would make the initializer throw ArgumentException on
            // first use of the class, which surfaces as a TypeInitializationException.
            optionNames = new Dictionary<TounamentSettingOptionType, string>
            {
                { TounamentSettingOptionType.Addon, "Rebuys & addon" },
                { TounamentSettingOptionType.Rebuys, "Rebuys" },
                { TounamentSettingOptionType.Boost, "Boost" },
                { TounamentSettingOptionType.MultiEntry, "Multientry" },
                { TounamentSettingOptionType.ReEntry, "Re-entry" },
                { TounamentSettingOptionType.SingleKnockout, "Single KO" },
                { TounamentSettingOptionType.MultipleKnockout, "Multi KO" },
                { TounamentSettingOptionType.LateRegistration, "Late reg" },
                { TounamentSettingOptionType.LateRegistrationProtection, "LR protection" },
                { TounamentSettingOptionType.TimeLimited, "Time-limited" },
                { TounamentSettingOptionType.Shootout, "Shootout" },
                { TounamentSettingOptionType.GuaranteedPrize, "GTD" },
                { TounamentSettingOptionType.MoveBuyIn, "Move buy-in" },
                { TounamentSettingOptionType.Anonymous, "Anonymous" },
                { TounamentSettingOptionType.PauseOnFinal, "Pause on final" },
                { TounamentSettingOptionType.DealMaking, "Deal making" },
                { TounamentSettingOptionType.Password, "Password" },
                { TounamentSettingOptionType.KickInactivePlayers, "Kick inactive" },
                { TounamentSettingOptionType.Flipout, "Flipout" },
                { TounamentSettingOptionType.AllInOrFold, "All-in or Fold" },
                { TounamentSettingOptionType.BountyJackpot, "Bounty jackpot" },
                { TounamentSettingOptionType.BombPot, "Bomb pot" }
            };
        }

        public static string GetOptionName(TounamentSettingOptionType tounamentSettingOptionType)
        {
            // Membership is checked first so that an unmapped type raises TorsatraException with
            // the value in its message, instead of the dictionary's KeyNotFoundException. For
            // example, an enum value cast from an integer outside the table fails here and shows
            // that number.
            if(!optionNames.ContainsKey(tounamentSettingOptionType))
            {
                throw new TorsatraException("Cant find option name for type: " + tounamentSettingOptionType);
            }
            return optionNames[tounamentSettingOptionType];
        }
    }
}
