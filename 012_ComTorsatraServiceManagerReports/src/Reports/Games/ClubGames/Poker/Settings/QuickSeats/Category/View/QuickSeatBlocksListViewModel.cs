/*
 * Builds and edits the ordered list of quick seat blocks in one category and the insert menu for
 * adding new ones. Init stores the category init data and fills the menu. SetData stores the
 * shared blocks data. SetQuickSeatBlocks or Clone then fills the list. Each block view model is
 * created by the factory registered for its block's UI type and is initialised from both stored
 * values, so Init and SetData must run before any block is built. Name-change messages make the
 * renamed block validate its name again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.View
{
    internal class QuickSeatBlocksListViewModel: SingleSelectionViewModel<QuickSeatBlockViewModel>
    {
        /// <summary>
        /// Maps each UI type to the factory that creates its block view models and its menu
        /// entries; a type missing from this map makes block or menu creation throw.
        /// </summary>
        private readonly IReadOnlyDictionary<QuickSeatUiType, QuickSeatUiTypeViewFactory> quickSeatUiTypeViewFactories;
        private ObservableCollection<QuickSeatBlockMenuItemViewModel> quickSeatBlockMenuItems;
        private QuickSeatInitData quickSeatInitData;
        private QuickSeatBlocksData quickSeatBlocksData;
        private string categoryName;

        public QuickSeatBlocksListViewModel(IReadOnlyDictionary<QuickSeatUiType, QuickSeatUiTypeViewFactory> quickSeatUiTypeViewFactories,
                                            IMessenger messenger)
        {
            this.quickSeatUiTypeViewFactories = quickSeatUiTypeViewFactories;
            quickSeatBlockMenuItems = new ObservableCollection<QuickSeatBlockMenuItemViewModel>();
            // The insert command takes the block type from the menu item that invoked it.
            InsertQuickSeatBlockCommand = new DelegateCommand<QuickSeatBlockType>(InsertQuickSeatBlock);
            CloneSelectedQuickSeatCommand = new DelegateCommand(CloneSelectedQuickSeat, EnableCloneSelectedQuickSeat);
            // The handler is static and acts only on the view model carried by the message.
            messenger.Register<QuickSeatBlockNameChangedMessage>(this, OnQuickSeatBlockNameChangedMessage);
        }

        public IDelegateCommand InsertQuickSeatBlockCommand { get; }

        public IDelegateCommand CloneSelectedQuickSeatCommand { get; }

        public ObservableCollection<QuickSeatBlockMenuItemViewModel> QuickSeatBlockMenuItems
        {
            get => quickSeatBlockMenuItems;
            set => this.SetPropertyValue(ref quickSeatBlockMenuItems, value, nameof(QuickSeatBlockMenuItems));
        }

        public string CategoryName
        {
            get => categoryName;
            set => this.SetPropertyValue(ref categoryName, value, nameof(CategoryName));
        }

        private static void OnQuickSeatBlockNameChangedMessage(QuickSeatBlockNameChangedMessage quickSeatBlockNameChangedMessage)
        {
            quickSeatBlockNameChangedMessage.QuickSeatBlockViewModel.ValidateName();
        }

        private QuickSeatUiTypeViewFactory GetQuickSeatUiTypeViewFactory(QuickSeatUiType quickSeatUiType)
        {
            if (quickSeatUiTypeViewFactories.ContainsKey(quickSeatUiType))
            {
                return quickSeatUiTypeViewFactories[quickSeatUiType];
            }

            // An unregistered UI type is reported as ArgumentOutOfRangeException rather than
            // returning null.
            throw new ArgumentOutOfRangeException(nameof(quickSeatUiType), quickSeatUiType, null);
        }

        private void InsertQuickSeatBlock(QuickSeatBlockType quickSeatBlockType)
        {
            InsertItem(SelectedItem, quickSeatBlockType);
            SelectedItem.Name = GetName(SelectedItem);
        }

        /// <summary>
        /// An empty list gets a plain Add, because the positional Insert is given the current item
        /// as its anchor; either way, the new item becomes the selection.
        /// </summary>
        private void InsertItem(QuickSeatBlockViewModel currentItem, QuickSeatBlockType quickSeatBlockType)
        {
            var item = GetQuickSeatBlockViewModel(quickSeatBlockType);
            if (Items.Any())
            {
                Items.Insert(currentItem, item);
            }
            else
            {
                Items.Add(item);
            }

            SelectedItem = item;
        }

        /// <summary>
        /// The copy is built as a fresh block of the same type with defaults, then overwritten by
        /// CopyState and given the source's name, and it ends up selected.
        /// </summary>
        private void CloneQuickSeatBlock(QuickSeatBlockViewModel currentItem)
        {
            InsertItem(currentItem, currentItem.QuickSeatBlockType);
            SelectedItem.CopyState(currentItem);
            SelectedItem.Name = GetName(currentItem);
        }

        private void CloneSelectedQuickSeat()
        {
            CloneQuickSeatBlock(SelectedItem);
        }

        private bool EnableCloneSelectedQuickSeat()
        {
            // Cloning needs both a non-empty list and a selection, since CloneSelectedQuickSeat
            // passes SelectedItem straight on.
            return Items.Any() && SelectedItem != null;
        }

        public void Init(QuickSeatInitData quickSeatInitData)
        {
            // The field is set before the menu is built, because the factories' GetMenuItems read
            // it.
            this.quickSeatInitData = quickSeatInitData;
            foreach (var quickSeatBlockMenuItemViewModel in GetMenuItems(quickSeatInitData.QuickSeatBlockUiTypes))
            {
                QuickSeatBlockMenuItems.Add(quickSeatBlockMenuItemViewModel);
            }

            CategoryName = quickSeatInitData.QuickSeatCategoryConfig.Name;
        }

        /// <summary>
        /// With several UI types, each type's header entry is followed by its block-type entries.
        /// For example, types [A, B] give [A, A's types…, B, B's types…]. With exactly one type,
        /// only its block-type entries appear, with no header. With none, the menu is empty.
        /// </summary>
        private IReadOnlyList<QuickSeatBlockMenuItemViewModel> GetMenuItems(
            IReadOnlyList<QuickSeatUiType> quickSeatBlockUiTypes)
        {
            var result = new List<QuickSeatBlockMenuItemViewModel>();
            var count = quickSeatBlockUiTypes.Count;
            if (count > 1)
            {
                foreach (var quickSeatBlockUiType in quickSeatBlockUiTypes)
                {
                    var quickSeatBlockMenuItemViewModel = new QuickSeatBlockMenuItemViewModel(quickSeatBlockUiType);
                    result.Add(quickSeatBlockMenuItemViewModel);
                    result.AddRange(GetQuickSeatBlockTypeMenuItem(quickSeatBlockUiType));
                }
            }
            else if (count == 1)
            {
                var quickSeatUiType = quickSeatBlockUiTypes.First();
                result.AddRange(GetQuickSeatBlockTypeMenuItem(quickSeatUiType));
            }

            return result;
        }

        private IEnumerable<QuickSeatBlockMenuItemViewModel> GetQuickSeatBlockTypeMenuItem(QuickSeatUiType quickSeatUiType)
        {
            // Only the first tuple element, the block type, is used for each menu entry.
            return GetQuickSeatUiTypeViewFactory(quickSeatUiType).GetMenuItems(quickSeatInitData)
                                                                 .Select(tuple => new QuickSeatBlockTypeMenuItemViewModel(
                                                                             quickSeatUiType, tuple.Item1));
        }

        private void AddItems(IReadOnlyList<Category.Block.QuickSeatBlock> quickSeatBlocks)
        {
            foreach (var quickSeatBlock in quickSeatBlocks)
            {
                var item = GetQuickSeatBlockViewModel(quickSeatBlock.QuickSeatBlockType);
                // Loaded values are applied after GetQuickSeatBlockViewModel has already called
                // SetDefault, so they replace the defaults.
                item.SetQuickSeatBlock(quickSeatBlock);
                Items.Add(item);
            }
        }

        private QuickSeatBlockViewModel GetQuickSeatBlockViewModel(QuickSeatBlockType quickSeatBlockType)
        {
            // The block type decides the UI type, and that picks the factory. Init, SetData and
            // SetDefault then run in that order on the new item.
            var quickSeatUiType = QuickSeatBlockTypes.GetQuickSeatUiType(quickSeatBlockType);
            var item = GetQuickSeatUiTypeViewFactory(quickSeatUiType).CreateQuickSeatBlockViewModel(quickSeatBlockType);
            item.Init(quickSeatBlockType, quickSeatInitData);
            item.SetData(quickSeatBlocksData);
            item.SetDefault();
            return item;
        }

        /// <summary>
        /// The block with the given id becomes the selection; FindItem throws if it is absent.
        /// </summary>
        public void SetQuickSeatBlocks(QuickSeatCategory quickSeatCategory, BLBaseGUID selectedBlockId)
        {
            AddItems(quickSeatCategory.QuickSeatBlocks);
            SelectedItem = FindItem(selectedBlockId);
        }

        private static string GetName(QuickSeatBlockViewModel items)
        {
            return items.Name;
        }

        /// <summary>
        /// Loads the category's blocks, then adds a copy of the block with the given id and selects
        /// it.
        /// </summary>
        public void Clone(QuickSeatCategory quickSeatCategory, BLBaseGUID selectedBlockId)
        {
            AddItems(quickSeatCategory.QuickSeatBlocks);
            var itemToClone = FindItem(selectedBlockId);
            CloneQuickSeatBlock(itemToClone);
        }

        public void SetData(QuickSeatBlocksData quickSeatBlocksData)
        {
            this.quickSeatBlocksData = quickSeatBlocksData;
        }

        private QuickSeatBlockViewModel FindItem(BLBaseGUID selectedBlockId)
        {
            if (selectedBlockId == null)
            {
                throw new ArgumentNullException(nameof(selectedBlockId));
            }

            // SingleOrDefault also throws when two items share the id. A missing id raises
            // TorsatraException instead of leaving the selection null.
            return Items.SingleOrDefault(item => item.BlockId.Equals(selectedBlockId)) ??
                   throw new TorsatraException($"Cant find item by id: {selectedBlockId}");
        }

        protected override void CheckCommands()
        {
            // After the base refresh, the clone command re-evaluates EnableCloneSelectedQuickSeat,
            // so its enabled state follows the list and selection.
            base.CheckCommands();
            CloneSelectedQuickSeatCommand.RaiseCanExecuteChanged();
        }
    }
}
