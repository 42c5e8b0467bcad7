/*
 * Holds the editable settings of one poker table group: localized names, tags and table attributes
 * kept in private collections, plus plain properties for stakes, limits, timeouts and
 * game-specific parameters. Names are mandatory, because the constructor goes through SetNames,
 * which rejects a null or empty map and any blank name. The three collection setters replace
 * contents wholesale rather than merging, and the getters expose the collections only through
 * read-only types.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupSetting : Entity
    {
        readonly Dictionary<LanguageCode, string> names;
        readonly List<string> tags;
        readonly List<PokerTableAttribute> attributes;

        public PokerTableGroupSetting(IReadOnlyDictionary<LanguageCode, string> names)
        {
            // The collections are created before SetNames runs, because SetNames clears and fills
            // this dictionary.
            this.names = new Dictionary<LanguageCode, string>();
            tags = new List<string>();
            attributes = new List<PokerTableAttribute>();

            SetNames(names);
        }

        public void SetNames(IReadOnlyDictionary<LanguageCode, string> names)
        {
            if (names == null || !names.Any())
            {
                // An empty map is rejected with the same exception as null, so a setting always
                // has at least one name after construction.
                throw new ArgumentNullException("names");
            }

            // The old names are cleared before the new ones are checked one by one. If a later
            // entry is rejected, the entries added before it stay and the previous names are gone.
            this.names.Clear();

            foreach (var name in names)
            {
                AddName(name.Key, name.Value);
            }
        }

        void AddName(LanguageCode languageCode, string text)
        {
            if (languageCode == null)
            {
                throw new ArgumentNullException("languageCode");
            }

            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentNullException("text");
            }

            // Add cannot meet a duplicate key here, since the entries come from a dictionary and
            // the target was just cleared.
            names.Add(languageCode, text);
        }

        public void SetTags(IReadOnlyList<string> tags)
        {
            if (tags == null)
            {
                throw new ArgumentNullException("tags");
            }

            this.tags.Clear();
            // Copies the items, so later changes to the caller's list do not reach this setting.
            this.tags.AddRange(tags);
        }

        public void SetPokerTableAttributes(IReadOnlyList<PokerTableAttribute> attributes)
        {
            if (attributes == null)
            {
                throw new ArgumentNullException("attributes");
            }

            this.attributes.Clear();
            // Same replace-by-copy rule as SetTags: a null list throws, but an empty one clears
            // the attributes.
            this.attributes.AddRange(attributes);
        }

        /// <summary>
        /// AsReadOnly wraps the live list, so the view reflects later SetTags calls.
        /// </summary>
        public IReadOnlyList<string> Tags => tags.AsReadOnly();

        /// <summary>
        /// Returns the internal dictionary itself under a read-only interface, with no wrapper.
        /// </summary>
        public IReadOnlyDictionary<LanguageCode, string> Names => names;

        public IReadOnlyList<PokerTableAttribute> PokerTableAttributes => attributes.AsReadOnly();

        public bool Active { get; set; }

        public BLBaseGUID AccessRuleId { get; set; }

        public bool HideTable { get; set; }

        public BLBaseGUID ReconnectionAccessRuleId { get; set; }

        public BLBaseGUID ChatAccessibility { get; set; }

        public BLBaseGUID RakeStructureId { get; set; }

        public string Name { get; set; }

        public string GameName { get; set; }

        public string Password { get; set; }

        public BLDecimalRange BuyIn { get; set; }

        public decimal Cap { get; set; }

        public int MinOpenTables { get; set; }

        public int MaxOpenTables { get; set; }

        public int MinAvailableTables { get; set; }

        public int Seats { get; set; }

        public TimeSpan InitialTimeBank { get; set; }

        public TimeSpan AdditionalTimeBank { get; set; }

        public BLBaseGUID SharedType { get; set; }

        public BLBaseGUID ScoringType { get; set; }

        public BLBaseGUID RoyaltyType { get; set; }

        public BLBaseGUID FantasyType { get; set; }

        public TimeSpan FantasyTimeout { get; set; }

        public TimeSpan FirstStreetTimeout { get; set; }

        public TimeSpan NextStreetTimeout { get; set; }

        public decimal PointScore { get; set; }

        public BLBaseGUID BlindPosition { get; set; }

        public bool AnteForAllMixedGames { get; set; }

        public BLBaseGUID JackpotId { get; set; }

        public decimal AllInCashoutFee { get; set; }

        public BLDecimalRange Stake { get; set; }

        public decimal Ante { get; set; }

        public int MaxEntryPerPlayer { get; set; }

        public TimeSpan ActionTimeout { get; set; }

        public string JackpotName { get; set; }

        public long TimeToLayoutCards { get; set; }

        public int MaxEntries { get; set; }

        public TeenPattiGameParams TeenPattiGameParams { get; set; }

        public BombPotSettings BombPotSettings { get; set; }
    }
}
