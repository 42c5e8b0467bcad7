/*
 * Builds and caches one condition type converter per field name, choosing the kind of converter
 * from a numeric condition object type. GetConditionTypeConverter is called with a field name and
 * a type. On the first request for that name, CreateConditionTypeConverter compares the type with
 * the ids in conditionsData.ConditionObjectTypes and builds a string, date, bool, dictionary,
 * category or game converter, fed from lists in the same conditionsData. Later requests for that
 * name return the cached instance until Clear empties the cache, and a type that matches nothing
 * throws LogicException.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
    internal class ConditionTypeConvertersFactory
    {
        /// <summary>
        /// Supplies both the numeric type ids compared in CreateConditionTypeConverter and the
        /// lookup lists, masks and default currency code handed to the converters; its properties
        /// are read again each time a new converter is built.
        /// </summary>
        private readonly ConditionsData conditionsData;
        /// <summary>
        /// The cache is keyed by field name only, so the type passed with a later request for the
        /// same name is ignored and the converter built on the first request is returned.
        /// Dictionary rejects a null key, so fieldName must not be null.
        /// </summary>
        private readonly IDictionary<string, BaseConditionTypeConverter> converters;

        public ConditionTypeConvertersFactory(ConditionsData conditionsData)
        {
            this.conditionsData = conditionsData;
            converters = new Dictionary<string, BaseConditionTypeConverter>();
        }

        /// <summary>
        /// Returns the cached converter for fieldName, or builds, stores and returns a new one. If
        /// CreateConditionTypeConverter throws, nothing is added to the cache, so the next call for
        /// the same name tries again.
        /// </summary>
        public BaseConditionTypeConverter GetConditionTypeConverter(string fieldName, int type)
        {
            BaseConditionTypeConverter converter;
            if (converters.TryGetValue(fieldName, out converter))
            {
                return converter;
            }

            BaseConditionTypeConverter convert = CreateConditionTypeConverter(type);
            converters.Add(fieldName, convert);
            return convert;
        }

        /// <summary>
        /// Tests the type against each known id in a fixed order and builds the converter for the
        /// first match. Every single-id comparison comes before the set checks near the end, so an
        /// id that is both a named id and a member of one of those sets gets the named converter.
        /// </summary>
        private BaseConditionTypeConverter CreateConditionTypeConverter(int type)
        {
            // Held in a local so every comparison below reads the same ConditionObjectTypes
            // instance.
            BLConditionObjectTypes conditionObjectTypes = conditionsData.ConditionObjectTypes;

            // Free-text types use StringConditionTypeConverter with a validity mask from
            // LocalValidityMasks, and the mask differs by type, for example Ip here, and
            // SimpleCurrencyMask versus ExtendedCurrencyMask for the two money types below.
            if (type == conditionObjectTypes.IpType)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.Ip);
            }

            if (type == conditionObjectTypes.MoneyType)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.SimpleCurrencyMask);
            }

            if (type == conditionObjectTypes.ExtendedMoney)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.ExtendedCurrencyMask);
            }

            // Faces grouped by domain go to FaceConditionTypeConverter, which shows them in a
            // grouped list; the two strings are the singular and plural captions passed to the
            // converter.
            if (type == conditionObjectTypes.FaceType)
            {
                return new FaceConditionTypeConverter(conditionsData.FacesByDomains, "Face", "Faces");
            }

            // Lookup-list types use DictionaryConditionTypeConverter<T>, where T is the key type
            // of the source list (string for countries, int for levels, long for most others); the
            // converter turns the keys into strings.
            if (type == conditionObjectTypes.CountryType)
            {
                return new DictionaryConditionTypeConverter<string>(conditionsData.Countries, "Country", "Countries");
            }

            // Passing false turns off combo-box sorting, so levels appear in the order the
            // dictionary yields them rather than sorted. The same flag is used for the language
            // list, casino game categories and each player attribute class below.
            if (type == conditionObjectTypes.PlayerCpLevelType)
            {
                return new DictionaryConditionTypeConverter<int>(conditionsData.CompPointsLevels, "Player level",
                    "levels", false);
            }

            if (type == conditionObjectTypes.CountryRegionType)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.UserIpRegion);
            }

            // Boolean and plain string types need no source list; StringType gets a
            // StringConditionTypeConverter with no mask.
            if (type == conditionObjectTypes.BooleanType)
            {
                return new BoolConditionTypeConverter();
            }

            if (type == conditionObjectTypes.StringType)
            {
                return new StringConditionTypeConverter();
            }

            if (type == conditionObjectTypes.PlayerSexType)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.SexTypes, "Sex type", "Sex types");
            }

            if (type == conditionObjectTypes.IntegerType)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.Integer6);
            }

            if (type == conditionObjectTypes.TournamentType)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.TournamentTypes, "Tournament type",
                    "Tournament types");
            }

            // Game and CasinoGame both use CategoriesConditionTypeConverter with the same captions
            // and empty-filter text, and differ only in the caption lists they read.
            if (type == conditionObjectTypes.Game)
            {
                return new CategoriesConditionTypeConverter(conditionsData.GamesCaptions, "Game", "Games",
                    "No games or groups match current filter");
            }

            if (type == conditionObjectTypes.GameCurrency)
            {
                return new DictionaryConditionTypeConverter<string>(conditionsData.WalletIsoCodes, "Currency", "Currencies");
            }

            if (type == conditionObjectTypes.OperatingSystem)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.OperatingSystemTypes,
                    "User operating system", "Operating systems");
            }

            if (type == conditionObjectTypes.PlayerStatus)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.PlayerStatuses, "Player Status",
                    "Player Statuses");
            }

            if (type == conditionObjectTypes.PromoCodeType)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.PromoCodeLike);
            }

            if (type == conditionObjectTypes.SeatCountType)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.SeatsCount);
            }

            // The login mask comes from conditionsData, not from LocalValidityMasks.
            if (type == conditionObjectTypes.UserLoginType)
            {
                return new StringConditionTypeConverter(conditionsData.LoginLike);
            }

            // Attribute types whose ids are grouped into named categories use
            // DictionaryCategoriesConditionTypeConverter, which maps a caption back to its numeric
            // id as text; suspicion types below use the same converter.
            if (type == conditionObjectTypes.PokerTableAttribute)
            {
                return new DictionaryCategoriesConditionTypeConverter(conditionsData.PokerTableAttributes,
                    "Poker table attribute", "Poker table attributes");
            }

            if (type == conditionObjectTypes.TournamentAttribute)
            {
                return new DictionaryCategoriesConditionTypeConverter(conditionsData.TournamentAttributes,
                    "Tournament attribute", "Tournament attributes");
            }

            // PlayerBirthday and DateServerTimezone both get a DateConditionTypeConverter, which
            // exchanges dates as eight digits in year, month, day order.
            if (type == conditionObjectTypes.PlayerBirthday)
            {
                return new DateConditionTypeConverter();
            }

            if (type == conditionObjectTypes.ReferrerType)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.ReferrerTypes, "Referrer Type",
                    "Referrer Types");
            }

            // Tournament currencies need both the tournament currency list and the wallet list, so
            // they get a dedicated converter.
            if (type == conditionObjectTypes.TournamentCurrency)
            {
                return new TournamentCurrencyConditionTypeConverter(conditionsData.TournamentCurrencies,
                    conditionsData.Wallets);
            }

            if (type == conditionObjectTypes.CasinoGame)
            {
                return new CategoriesConditionTypeConverter(conditionsData.CasinoGamesCaptions, "Game", "Games",
                    "No games or groups match current filter");
            }

            if (type == conditionObjectTypes.CasinoGameCategory)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.CasinoGameCategories,
                    "Casino game category", "Casino game categories", false);
            }

            if (type == conditionObjectTypes.RemoteCasinoGame)
            {
                return new RemoteGamesConditionTypeConverter(conditionsData.RemoteGamesCaptions,
                    "No games or groups match current filter");
            }

            if (type == conditionObjectTypes.RemoteCasinoSystem)
            {
                return new DictionaryConditionTypeConverter<string>(conditionsData.RemoteSystems, "Remote system",
                    "Remote systems");
            }

            if (type == conditionObjectTypes.StatisticsGameType)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.GameType, "Statistics game type",
                    "Statistics game types");
            }

            if (type == conditionObjectTypes.Tag)
            {
                return new DictionaryConditionTypeConverter<string>(conditionsData.Tags, "Statistics tag",
                    "Statistics tags");
            }

            if (type == conditionObjectTypes.PlayerGroupName)
            {
                return new PlayerGroupNameConditionTypeConverter(conditionsData.PlayerGroupNames);
            }

            if (type == conditionObjectTypes.SlotMachineAvailabilityType)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.SlotMachineAvailabilityTypes,
                    "Availability type", "Availability types");
            }

            if (type == conditionObjectTypes.TournamentRegistrationType)
            {
                return new DictionaryConditionTypeConverter<long>(conditionsData.TournamentRegistrationTypes,
                    "Registration type", "Registration types");
            }

            if (type == conditionObjectTypes.WindfallMultiplier)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.WindfallMultiplier);
            }

            if (type == conditionObjectTypes.DateServerTimezone)
            {
                return new DateConditionTypeConverter();
            }

            if (type == conditionObjectTypes.SuspicionType)
            {
                return new DictionaryCategoriesConditionTypeConverter(conditionsData.SuspicionTypes, "Suspicion type",
                    "Suspicion types");
            }

            if (type == conditionObjectTypes.Clan)
            {
                return new StringConditionTypeConverter(LocalValidityMasks.Digits4);
            }

            if (type == conditionObjectTypes.LanguageType)
            {
                return new DictionaryConditionTypeConverter<string>(conditionsData.Languages, "Language", "Languages",
                    false);
            }

            // Each player attribute class reads its own list from conditionsData.PlayerAttributes
            // by PlayerAttributeType. For these, the singular and plural captions are the same
            // text and sorting is off.
            if (type == conditionObjectTypes.RevenueClassRolling)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.RevenueClassRolling],
                    "Revenue class(rolling)", "Revenue class(rolling)", false);
            }

            if (type == conditionObjectTypes.RevenueClassLifetime)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.RevenueClassLifetime],
                    "Revenue class(lifetime)", "Revenue class(lifetime)", false);
            }

            if (type == conditionObjectTypes.GainlossClassRolling)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.GainlossClassRolling],
                    "Gainloss class(rolling)", "Gainloss class(rolling)", false);
            }

            if (type == conditionObjectTypes.GainlossClassLifetime)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.GainlossClassLifetime],
                    "Gainloss class(lifetime)", "Gainloss class(lifetime)", false);
            }

            if (type == conditionObjectTypes.DepositorClassRolling)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.DepositorClassRolling],
                    "Depositor class(rolling)", "Depositor class(rolling)", false);
            }

            if (type == conditionObjectTypes.DepositorClassLifetime)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.DepositorClassLifetime],
                    "Depositor class(lifetime)", "Depositor class(lifetime)", false);
            }

            if (type == conditionObjectTypes.WithdrawerClassRolling)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.WithdrawerClassRolling],
                    "Withdrawer class(rolling)", "Withdrawer class(rolling)", false);
            }

            if (type == conditionObjectTypes.WithdrawerClassLifetime)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.WithdrawerClassLifetime],
                    "Withdrawer class(lifetime)", "Withdrawer class(lifetime)", false);
            }

            if (type == conditionObjectTypes.FavoriteGameKind)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.FavoriteGameKind],
                    "Favorite game kind", "Favorite game kind", false);
            }

            // Favorite game needs the games grouped by category plus the club game types.
            // FavoriteGameConditionTypeConverter uses the club game types to tell mixed poker
            // games from other poker games when it builds its protocol string.
            if (type == conditionObjectTypes.FavoriteGame)
            {
                return new FavoriteGameConditionTypeConverter(
                    conditionsData.FavoriteGamesByCategory, conditionsData.ClubGameTypes);
            }

            if (type == conditionObjectTypes.GamerStyle)
            {
                return new DictionaryConditionTypeConverter<long>(
                    conditionsData.PlayerAttributes[PlayerAttributeType.GamerStyle],
                    "Gamer style", "Gaming styles", false);
            }

            // From here on, a type is matched by membership in a set of ids rather than by
            // equality, so several ids share one kind of converter; EarnedCp uses the Currency
            // mask with no tooltip.
            if (conditionObjectTypes.EarnedCp.Contains(type))
            {
                return new StringConditionTypeConverter(LocalValidityMasks.Currency);
            }

            // Revenue and gain/loss amounts use SimpleCurrencyMask plus a tooltip naming the
            // default wallet currency. Approved deposit and withdrawal sums below also get the
            // tooltip, with the Currency mask, while DepositSum gets SimpleCurrencyMask and no
            // tooltip.
            if (conditionObjectTypes.Revenue.Contains(type) || conditionObjectTypes.GainLoss.Contains(type))
            {
                return new StringConditionTypeConverter(LocalValidityMasks.SimpleCurrencyMask,
                    GetDefaultWalletCurrencyCodeTooltip());
            }

            if (conditionObjectTypes.ApprovedDepositSum.Contains(type)
                || conditionObjectTypes.ApprovedWithdrawalSum.Contains(type))
            {
                return new StringConditionTypeConverter(LocalValidityMasks.Currency,
                    GetDefaultWalletCurrencyCodeTooltip());
            }

            if (conditionObjectTypes.DepositSum.Contains(type))
            {
                return new StringConditionTypeConverter(LocalValidityMasks.SimpleCurrencyMask);
            }

            // Day counts reuse the Integer6 mask that IntegerType uses.
            if (conditionObjectTypes.DaysSinceLast.Contains(type))
            {
                return new StringConditionTypeConverter(LocalValidityMasks.Integer6);
            }

            // Reached only when no id or set matched. The exception leaves
            // GetConditionTypeConverter before anything is cached.
            throw new LogicException($"Unknown conditionObject type: {type}");
        }

        /// <summary>
        /// Builds the tooltip from the default wallet currency code at the moment the converter is
        /// created. The text is passed once to the converter's constructor, and that converter
        /// stays cached until Clear.
        /// </summary>
        private string GetDefaultWalletCurrencyCodeTooltip()
        {
            return "Condition specified in default currency " + conditionsData.DefaultWalletCurrencyCode;
        }

        /// <summary>
        /// Drops every cached converter, so the next GetConditionTypeConverter call for each field
        /// builds a new one from the current contents of conditionsData.
        /// </summary>
        public void Clear()
        {
            converters.Clear();
        }
    }
}
