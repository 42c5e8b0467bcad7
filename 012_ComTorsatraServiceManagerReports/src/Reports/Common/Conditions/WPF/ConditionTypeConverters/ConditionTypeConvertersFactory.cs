/*
 * Picks, for an integer condition type code, the converter that edits and validates a condition
 * value, and caches one converter per field name. GetConditionTypeConverter looks the field name
 * up in the cache and, on a miss, asks the virtual CreateConditionTypeConverter to build one, then
 * stores it. CreateConditionTypeConverter compares the code with the codes held in
 * conditionsData.ConditionObjectTypes. It feeds each converter the lookup lists from
 * conditionsData. Clear empties the cache so that later requests build fresh converters.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.WPF.ConditionTypeConverters
{
    internal class ConditionTypeConvertersFactory
    {
        /// <summary>
        /// Protected so that an overriding CreateConditionTypeConverter can read the same lookup
        /// data.
        /// </summary>
        protected readonly ConditionsData conditionsData;
        /// <summary>
        /// Cache keyed by field name alone; the type code is not part of the key.
        /// </summary>
        private readonly IDictionary<string, BaseConditionTypeConverter> converters;

        public ConditionTypeConvertersFactory(ConditionsData conditionsData)
        {
            this.conditionsData = conditionsData;

            converters = new Dictionary<string, BaseConditionTypeConverter>();
        }

        public BaseConditionTypeConverter GetConditionTypeConverter(string fieldName, int type)
        {
            BaseConditionTypeConverter result;
            // On a hit the cached converter is returned even if the type passed now differs from
            // the one it was built for.
            if (converters.TryGetValue(fieldName, out result))
                return result;

            BaseConditionTypeConverter converter = CreateConditionTypeConverter(type);

            // Reached only if creation succeeded, so a code that throws leaves nothing cached; Add
            // cannot meet a duplicate key here because the lookup above just missed.
            converters.Add(fieldName, converter);

            return converter;
        }

        /// <summary>
        /// Tests run top to bottom and the first match wins. Single-code comparisons come before
        /// the membership tests on code collections further down. A code matching nothing ends in
        /// LogicException.
        /// </summary>
        protected virtual BaseConditionTypeConverter CreateConditionTypeConverter(int type)
        {
            BLConditionObjectTypes types = conditionsData.ConditionObjectTypes;

            if (type == types.IpType)
                return new StringConditionTypeConverter(LocalValidityMasks.Ip);

            if (type == types.MoneyType)
                return new StringConditionTypeConverter(LocalValidityMasks.SimpleCurrencyMask);

            if (type == types.ExtendedMoney)
                return new StringConditionTypeConverter(LocalValidityMasks.ExtendedCurrencyMask);

            if (type == types.FaceType)
            {
                // Faces from every domain are flattened into one list, so a face listed under two
                // domains appears twice.
                return new ListConditionTypeConverter(conditionsData.FacesByDomains.SelectMany(category => category.Value).ToList(), "Face", "Faces");
            }

            if (type == types.CountryType)
                return new DictionaryConditionTypeConverter<string>(conditionsData.Countries, "Country", "Countries", true);

            if (type == types.PlayerCpLevelType)
                return new DictionaryConditionTypeConverter<int>(conditionsData.CompPointsLevels, "Player level", "levels", false);

            if (type == types.CountryRegionType)
                return new StringConditionTypeConverter(LocalValidityMasks.UserIpRegion);

            if (type == types.BooleanType)
                return new BoolConditionTypeConverter();

            if (type == types.StringType)
                return new StringConditionTypeConverter();

            if (type == types.PlayerSexType)
                return new DictionaryConditionTypeConverter<long>(conditionsData.SexTypes, "Sex type", "Sex types", true);

            // Both the plain integer code and the integer-formula code share the same six-digit
            // integer mask.
            if (type == types.IntegerType || type == types.IntegerFormula)
                return new StringConditionTypeConverter(LocalValidityMasks.Integer6);

            if (type == types.TournamentType)
                return new DictionaryConditionTypeConverter<long>(conditionsData.TournamentTypes, "Tournament type", "Tournament types", true);

            if (type == types.Game)
                return new ListConditionTypeConverter(conditionsData.GamesCaptions.SelectMany(category => category.Value).ToList(), "Game", "Games");

            if (type == types.GameCurrency)
                return new DictionaryConditionTypeConverter<string>(conditionsData.WalletIsoCodes, "Currency", "Currencies", true);

            if (type == types.OperatingSystem)
                return new DictionaryConditionTypeConverter<long>(conditionsData.OperatingSystemTypes, "User operating system", "Operating systems", true);

            if (type == types.PlayerStatus)
                return new DictionaryConditionTypeConverter<long>(conditionsData.PlayerStatuses, "Player Status", "Player Statuses", true);

            if (type == types.PromoCodeType)
                return new StringConditionTypeConverter(LocalValidityMasks.PromoCodeLike);

            if (type == types.SeatCountType)
                return new StringConditionTypeConverter(LocalValidityMasks.SeatsCount);

            if (type == types.UserLoginType)
                return new StringConditionTypeConverter(conditionsData.LoginLike);

            // Attribute groups are merged into one id-to-name map before being handed over; see
            // GetAttributeList.
            if (type == types.PokerTableAttribute)
                return new DictionaryConditionTypeConverter<long>(GetAttributeList(conditionsData.PokerTableAttributes), "Poker table attribute", "Poker table attributes", true);

            if (type == types.TournamentAttribute)
                return new DictionaryConditionTypeConverter<long>(GetAttributeList(conditionsData.TournamentAttributes), "Tournament attribute", "Tournament attributes", true);

            if (type == types.PlayerBirthday)
                return new DateConditionTypeConverter();

            if (type == types.ReferrerType)
                return new DictionaryConditionTypeConverter<long>(conditionsData.ReferrerTypes, "Referrer Type", "Referrer Types", true);

            if (type == types.TournamentCurrency)
                return new TournamentCurrencyConditionTypeConverter(conditionsData.TournamentCurrencies.SelectMany(category => category.Value).ToList(), conditionsData.Wallets);

            if (type == types.CasinoGame)
                return new ListConditionTypeConverter(conditionsData.CasinoGamesCaptions.SelectMany(category => category.Value).ToList(), "Game", "Games");

            if (type == types.CasinoGameCategory)
                return new DictionaryConditionTypeConverter<long>(conditionsData.CasinoGameCategories, "Casino game category", "Casino game categories", false);

            if (type == types.RemoteCasinoGame)
                return new RemoteGamesConditionTypeConverter(conditionsData.RemoteGamesCaptions);

            if (type == types.RemoteCasinoSystem)
                return new DictionaryConditionTypeConverter<string>(conditionsData.RemoteSystems, "Remote system", "Remote systems", true);

            if (type == types.StatisticsGameType)
                return new DictionaryConditionTypeConverter<long>(conditionsData.GameType, "Statistics game type", "Statistics game types", true);

            if (type == types.Tag)
                return new DictionaryConditionTypeConverter<string>(conditionsData.Tags, "Statistics tag", "Statistics tags", true);

            // With null condition names, the converter's messages begin directly with the quoted
            // value or with " list is NULL".
            if (type == types.PlayerGroupName)
                return new DictionaryConditionTypeConverter<string>(conditionsData.PlayerGroupNames, null, null, true);

            if (type == types.SlotMachineAvailabilityType)
                return new DictionaryConditionTypeConverter<long>(conditionsData.SlotMachineAvailabilityTypes, "Availability type", "Availability types", true);

            if (type == types.LanguageType)
                return new DictionaryConditionTypeConverter<string>(conditionsData.Languages, "Language", "Languages", false);

            // Revenue, GainLoss and the later sets hold several codes each, so membership rather
            // than equality decides these cases.
            if (types.Revenue.Contains(type) || types.GainLoss.Contains(type))
                return new StringConditionTypeConverter(LocalValidityMasks.SimpleCurrencyMask);

            if (types.ApprovedDepositSum.Contains(type) || types.ApprovedWithdrawalSum.Contains(type))
                return new StringConditionTypeConverter(LocalValidityMasks.Currency);

            if (types.DepositSum.Contains(type))
                return new StringConditionTypeConverter(LocalValidityMasks.SimpleCurrencyMask);

            if (types.DaysSinceLast.Contains(type))
                return new StringConditionTypeConverter(LocalValidityMasks.Integer6);

            throw new LogicException("Unknown conditionObject type: " + type);
        }

        /// <summary>
        /// Flattens every group into a single map. ToDictionary throws ArgumentException if the
        /// same id occurs in two groups.
        /// </summary>
        private static IReadOnlyDictionary<long, string> GetAttributeList(IReadOnlyDictionary<string, IReadOnlyDictionary<long, string>> attributes)
        {
            var result = attributes.SelectMany(attributeGroup => attributeGroup.Value)
                                   .ToDictionary(attribute => attribute.Key, attribute => attribute.Value);
            return result;
        }

        /// <summary>
        /// After this, every field gets a new converter built from the current contents of
        /// conditionsData.
        /// </summary>
        public void Clear()
        {
            converters.Clear();
        }
    }
}
