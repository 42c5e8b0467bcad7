/*
 * Converts quick-seat wizard block filters in both directions between transport objects and the
 * editable filter models. Loading (Init) first turns the transport list of selectable field GUIDs
 * into QuickSeatBlockField values. Then, for each field, it fills the item's selectable range or
 * list when the field is in that list, and its fixed value when it is not. Saving
 * (ConvertToTransport) reverses this: it gathers each item's SelectableByPlayer flag into a
 * dictionary, turns the true entries back into GUIDs, and writes either whenSelectable or
 * whenNotSelectable for each item. Both directions take a QuickSeatBlockFieldIds to map between
 * field values and GUIDs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.Transport
{
    internal static class QuickSeatWizardBlockFilterTransportConverter
    {
        #region Initialization
        /// <summary>
        /// The field's membership in the selectable list picks the mode. If present, the transport
        /// low/high bounds become the range. If absent, whenNotSelectable becomes the single fixed
        /// value. Both branches go through TLConverter.GetDecimal, and the early return makes sure
        /// only one mode setter runs.
        /// </summary>
        private static void InitFilterItem(RangeQuickSeatFilterItem<decimal> filterItem, TQuickSeatDecimalFilter tFilter, QuickSeatBlockField quickSeatBlockField, IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields)
        {
            if (quickSeatBlockFields.Contains(quickSeatBlockField))
            {
                TDecimalRange range = tFilter.whenSelectable;

                filterItem.SetSelectable(TLConverter.GetDecimal(range.low), TLConverter.GetDecimal(range.high));
                return;
            }

            filterItem.SetNotSelectable(TLConverter.GetDecimal(tFilter.whenNotSelectable));
        }

        /// <summary>
        /// Missing bounds become 0. For example, from = 5 with to absent gives SetSelectable(5, 0),
        /// and the range is stored as is, without reordering.
        /// </summary>
        private static void InitFilterItem(RangeQuickSeatFilterItem<int> filterItem, TQuickSeatIntegerFilter tFilter, QuickSeatBlockField quickSeatBlockField, IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields)
        {
            if (quickSeatBlockFields.Contains(quickSeatBlockField))
            {
                TIntRange range = tFilter.whenSelectable;

                filterItem.SetSelectable(range.from ?? 0, range.to ?? 0);
                return;
            }

            filterItem.SetNotSelectable(tFilter.whenNotSelectable);
        }

        /// <summary>
        /// The transport string arrays are handed over unchanged. Which one is used depends only on
        /// whether the Game field is in the selectable list.
        /// </summary>
        private static void InitFilterItem(QuickSeatFilterItem<string, IReadOnlyList<string>> filterItem, TQuickSeatStringFilter tFilter, QuickSeatBlockField quickSeatBlockField, IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields)
        {
            if (quickSeatBlockFields.Contains(quickSeatBlockField))
            {
                filterItem.SetSelectable(tFilter.whenSelectable);
                return;
            }

            filterItem.SetNotSelectable(tFilter.whenNotSelectable);
        }

        /// <summary>
        /// Unlike the range items, the value is copied whatever the mode, and the flag is set
        /// separately, so a not-selectable number of games still carries its stored value.
        /// </summary>
        private static void InitFilterItem(IntFilterItem intFilterItem, int? tFilter, QuickSeatBlockField quickSeatBlockField, IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields)
        {
            intFilterItem.Value = tFilter;
            intFilterItem.SelectableByPlayer = quickSeatBlockFields.Contains(quickSeatBlockField);
        }

        /// <summary>
        /// Shared fields are filled first through the private Init, then the table-only multiplier
        /// and stakes. BuyInMultiplier is copied as received, including null.
        /// </summary>
        public static void Init(this QuickSeatTableWizardFilter quickSeatBlockFilter, TQuickSeatTableWizardFilter tQuickSeatBlockFilter, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            // The selectable-field list is built once and shared by every InitFilterItem call
            // below, so all fields are judged against the same GUID mapping.
            IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields = ConvertQuickSeatBlockFields(tQuickSeatBlockFilter.selectableByPlayer, quickSeatBlockFieldIds);
            Init(quickSeatBlockFilter, quickSeatBlockFields, tQuickSeatBlockFilter.attributes, tQuickSeatBlockFilter.tag, tQuickSeatBlockFilter.game,
                tQuickSeatBlockFilter.seats, tQuickSeatBlockFilter.numberOfGames);

            quickSeatBlockFilter.BuyInMultiplier = tQuickSeatBlockFilter.buyInMultiplier;
            
            InitFilterItem(quickSeatBlockFilter.Stakes, tQuickSeatBlockFilter.stakes, QuickSeatBlockField.Stakes, quickSeatBlockFields);
        }

        /// <summary>
        /// Same flow as the table overload, but the type-specific item is BuyInCost, keyed on
        /// QuickSeatBlockField.TournamentBuyInCost.
        /// </summary>
        public static void Init(this QuickSeatTournamentWizardFilter quickSeatBlockFilter, TQuickSeatTournamentWizardFilter tQuickSeatBlockFilter, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields = ConvertQuickSeatBlockFields(tQuickSeatBlockFilter.selectableByPlayer, quickSeatBlockFieldIds);
            Init(quickSeatBlockFilter, quickSeatBlockFields, tQuickSeatBlockFilter.attributes, tQuickSeatBlockFilter.tag, tQuickSeatBlockFilter.game,
                tQuickSeatBlockFilter.seats, tQuickSeatBlockFilter.numberOfGames);

            InitFilterItem(quickSeatBlockFilter.BuyInCost, tQuickSeatBlockFilter.buyInCost, QuickSeatBlockField.TournamentBuyInCost, quickSeatBlockFields);
        }

        /// <summary>
        /// Fills the parts common to table and tournament filters: tag, attributes converted to a
        /// dictionary, and the Game, Seats and NumberOfGames items.
        /// </summary>
        private static void Init(QuickSeatWizardBlockFilter quickSeatBlockFilter, IReadOnlyList<QuickSeatBlockField> quickSeatBlockFields, TAttributeState[] attributes, string tag,
            TQuickSeatStringFilter game, TQuickSeatIntegerFilter seats, int? numberOfGames)
        {
            quickSeatBlockFilter.Tag = tag;
            quickSeatBlockFilter.SetAttributes(attributes.ConvertToDictionaryAttributes());

            InitFilterItem(quickSeatBlockFilter.Game, game, QuickSeatBlockField.Game, quickSeatBlockFields);
            InitFilterItem(quickSeatBlockFilter.Seats, seats, QuickSeatBlockField.Seats, quickSeatBlockFields);
            InitFilterItem(quickSeatBlockFilter.NumberOfGames, numberOfGames, QuickSeatBlockField.NumberOfGames, quickSeatBlockFields);
        }

        private static IReadOnlyList<QuickSeatBlockField> ConvertQuickSeatBlockFields(TGuid[] tQuickSeatBlockFields, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            // A null GUID array gives an empty list, so every range item loads in not-selectable
            // mode and NumberOfGames gets SelectableByPlayer false.
            if (tQuickSeatBlockFields == null)
                return new List<QuickSeatBlockField>();

            QuickSeatBlockFieldEnumConverter blockFieldEnumConverter = new QuickSeatBlockFieldEnumConverter(quickSeatBlockFieldIds);
            IReadOnlyList<BLBaseGUID> indexBLBaseGuidList = tQuickSeatBlockFields.GetGUIDsList();
            return blockFieldEnumConverter.CreateEnumList(indexBLBaseGuidList);
        }
        #endregion

        #region ToTransportConversion
        /// <summary>
        /// Builds the integer transport range as given, with no check that from is at most to.
        /// </summary>
        private static TIntRange ConvertToTransport(int from, int to)
        {
            return new TIntRange
            {
                from = from,
                to = to
            };
        }

        /// <summary>
        /// Each bound is passed through TLConverter.PrepareDecimal, the counterpart of the
        /// GetDecimal used when loading.
        /// </summary>
        private static TDecimalRange ConvertToTransport(decimal from, decimal to)
        {
            return new TDecimalRange()
            {
                low = TLConverter.PrepareDecimal(from),
                high = TLConverter.PrepareDecimal(to)
            };
        }

        /// <summary>
        /// Holds the flags of the three shared fields. The public converters then add their own
        /// type-specific field before the dictionary is turned into GUIDs.
        /// </summary>
        private static Dictionary<QuickSeatBlockField, bool> GetQuickSeatBlockFieldsDictionary(QuickSeatWizardBlockFilter quickSeatWizardBlockFilter)
        {
            return new Dictionary<QuickSeatBlockField, bool>
            {
                { QuickSeatBlockField.Game, quickSeatWizardBlockFilter.Game.SelectableByPlayer },
                { QuickSeatBlockField.Seats, quickSeatWizardBlockFilter.Seats.SelectableByPlayer },
                { QuickSeatBlockField.NumberOfGames, quickSeatWizardBlockFilter.NumberOfGames.SelectableByPlayer },
            };
        }

        /// <summary>
        /// Returns the table-specific transport object through its base type. numberOfGames takes
        /// the stored value whatever its selectable flag, and buyInMultiplier is copied directly.
        /// </summary>
        public static TQuickSeatBlockFilter ConvertToTransport(this QuickSeatTableWizardFilter quickSeatWizardBlockFilter, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            Dictionary<QuickSeatBlockField, bool> dictionary = GetQuickSeatBlockFieldsDictionary(quickSeatWizardBlockFilter);
            // The indexer adds the Stakes key, so the dictionary now holds four entries.
            dictionary[QuickSeatBlockField.Stakes] = quickSeatWizardBlockFilter.Stakes.SelectableByPlayer;

            return new TQuickSeatTableWizardFilter
            {
                tag = quickSeatWizardBlockFilter.Tag,
                attributes = quickSeatWizardBlockFilter.Attributes.PrepareAttributeStates(),
                selectableByPlayer = ConvertToTransport(dictionary, quickSeatBlockFieldIds),
                game = CreateFilterItem(quickSeatWizardBlockFilter.Game),
                seats = CreateFilterItem(quickSeatWizardBlockFilter.Seats),
                stakes = CreateFilterItem(quickSeatWizardBlockFilter.Stakes),
                numberOfGames = quickSeatWizardBlockFilter.NumberOfGames.Value,
                buyInMultiplier = quickSeatWizardBlockFilter.BuyInMultiplier,
            };
        }

        /// <summary>
        /// Mirrors the table converter with BuyInCost instead of stakes and no multiplier.
        /// </summary>
        public static TQuickSeatBlockFilter ConvertToTransport(this QuickSeatTournamentWizardFilter quickSeatWizardBlockFilter, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            Dictionary<QuickSeatBlockField, bool> dictionary = GetQuickSeatBlockFieldsDictionary(quickSeatWizardBlockFilter);
            dictionary[QuickSeatBlockField.TournamentBuyInCost] = quickSeatWizardBlockFilter.BuyInCost.SelectableByPlayer;

            return new TQuickSeatTournamentWizardFilter
            {
                tag = quickSeatWizardBlockFilter.Tag,
                attributes = quickSeatWizardBlockFilter.Attributes.PrepareAttributeStates(),
                selectableByPlayer = ConvertToTransport(dictionary, quickSeatBlockFieldIds),
                game = CreateFilterItem(quickSeatWizardBlockFilter.Game),
                seats = CreateFilterItem(quickSeatWizardBlockFilter.Seats),
                buyInCost = CreateFilterItem(quickSeatWizardBlockFilter.BuyInCost),
                numberOfGames = quickSeatWizardBlockFilter.NumberOfGames.Value
            };
        }

        /// <summary>
        /// Only fields flagged true become GUIDs, and false ones are left out. That matches Init,
        /// which treats any field absent from the list as not selectable. For example, Game true,
        /// Seats false, NumberOfGames true and Stakes false produce two GUIDs.
        /// </summary>
        private static TGuid[] ConvertToTransport(IReadOnlyDictionary<QuickSeatBlockField, bool> quickSeatBlockFieldsDictionary, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            var quickSeatBlockFieldsEnabled = quickSeatBlockFieldsDictionary.Where(pair => pair.Value).Select(pair => pair.Key).ToList();
            var blockFieldEnumConverter = new QuickSeatBlockFieldEnumConverter(quickSeatBlockFieldIds);
            return blockFieldEnumConverter.CreateIdsList(quickSeatBlockFieldsEnabled).PrepareGuidArray();
        }

        /// <summary>
        /// Only one of whenSelectable and whenNotSelectable is assigned. The other keeps the value
        /// of a freshly constructed TQuickSeatStringFilter.
        /// </summary>
        private static TQuickSeatStringFilter CreateFilterItem(QuickSeatFilterItem<string, IReadOnlyList<string>> game)
        {
            var filter = new TQuickSeatStringFilter();

            // ToArray turns the read-only list into the array the transport field holds.
            if (game.SelectableByPlayer)
            {
                filter.whenSelectable = game.Selectable.ToArray();
            }
            else
            {
                filter.whenNotSelectable = game.NotSelectable;
            }

            return filter;
        }

        /// <summary>
        /// When the item is not selectable, the nullable NotSelectable is passed through, so a null
        /// fixed value stays null in transport.
        /// </summary>
        private static TQuickSeatIntegerFilter CreateFilterItem(RangeQuickSeatFilterItem<int> filterItem)
        {
            var intFilter = new TQuickSeatIntegerFilter();

            if (filterItem.SelectableByPlayer)
            {
                intFilter.whenSelectable = ConvertToTransport(filterItem.SelectableFrom, filterItem.SelectableTo);
            }
            else
            {
                intFilter.whenNotSelectable = filterItem.NotSelectable;
            }

            return intFilter;
        }

        private static TQuickSeatDecimalFilter CreateFilterItem(RangeQuickSeatFilterItem<decimal> filterItem)
        {
            var decimalFilter = new TQuickSeatDecimalFilter();

            if (filterItem.SelectableByPlayer)
            {
                decimalFilter.whenSelectable = ConvertToTransport(filterItem.SelectableFrom, filterItem.SelectableTo);
            }
            else
            {
                // The nullable fixed value is converted with the PrepareDecimal extension rather
                // than being assigned directly.
                decimalFilter.whenNotSelectable = filterItem.NotSelectable.PrepareDecimal();
            }

            return decimalFilter;
        }
        #endregion
    }
}
