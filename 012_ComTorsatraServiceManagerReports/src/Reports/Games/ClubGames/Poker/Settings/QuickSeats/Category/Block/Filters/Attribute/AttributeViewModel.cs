/*
 * Keeps two attribute pickers, one for attributes to include and one for attributes to exclude,
 * both built from the same id-to-name map from the games service. When one picker's selection
 * changes, the matching entries in the other are disabled, so the UI stops an attribute being
 * chosen on both sides. Outside code sees one map of attribute id to nullable bool: true means
 * include and false means exclude. SetSelectedAttributes splits that map between the pickers, and
 * GetAttributes merges it back.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Attribute
{
    internal class AttributeViewModel : BaseViewModel, ICopyState<AttributeViewModel>
    {
        public AttributeViewModel(QuickSeatGamesService quickSeatGamesService)
        {
            IReadOnlyDictionary<BLBaseGUID, string> attributes = quickSeatGamesService.GetGameAttributes();
            IncludeAttributes = new AttributesCollectionViewModel(attributes);
            ExcludeAttributes = new AttributesCollectionViewModel(attributes);

            // Both collections exist before either handler is attached, because each handler reads
            // the other collection.
            IncludeAttributes.SelectedItemsChanged += OnIncludeSelectedItemsChanged;
            ExcludeAttributes.SelectedItemsChanged += OnExcludeSelectedItemsChanged;
        }

        public AttributesCollectionViewModel IncludeAttributes {get;}

        public AttributesCollectionViewModel ExcludeAttributes {get;}

        private void OnExcludeSelectedItemsChanged()
        {
            IncludeAttributes.SetEnabledAttributes(ExcludeAttributes.SelectedItems);
        }

        private void OnIncludeSelectedItemsChanged()
        {
            ExcludeAttributes.SetEnabledAttributes(IncludeAttributes.SelectedItems);
        }

        /// <summary>
        /// A null map leaves both selections as they were. Entries whose value is null match
        /// neither side. For example, {A: true, B: false, C: null} gives Include [A], Exclude [B],
        /// and C in neither.
        /// </summary>
        public void SetSelectedAttributes(IReadOnlyDictionary<BLBaseGUID, bool?> attributes)
        {
            if (attributes == null)
            {
                return;
            }
            
            IncludeAttributes.SetAttributes(attributes, true);
            ExcludeAttributes.SetAttributes(attributes, false);
        }

        public IReadOnlyDictionary<BLBaseGUID, bool?> GetAttributes()
        {
            Dictionary<BLBaseGUID, bool?> included = IncludeAttributes.SelectedAttributesToDictionary(true);
            Dictionary<BLBaseGUID, bool?> excluded = ExcludeAttributes.SelectedAttributesToDictionary(false);

            // ToDictionary throws ArgumentException if the same id is in both selections.
            return included.Concat(excluded).ToDictionary(attribute => attribute.Key, attribute => attribute.Value);
        }

        public void CopyState(AttributeViewModel attributes)
        {
            IncludeAttributes.CopyState(attributes.IncludeAttributes);
            ExcludeAttributes.CopyState(attributes.ExcludeAttributes);
        }
    }
}
