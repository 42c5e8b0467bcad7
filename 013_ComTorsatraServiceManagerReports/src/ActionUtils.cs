/*
 * Builds toolbar and context-menu view models from a list of configured action items, and later
 * refreshes their enabled and visible flags. The public InitActions drops surplus separators, then
 * fills the navigator node's grid tool list and, when asked, its tree tool list. Both lists are
 * filled by a recursive private overload that turns each item into a view model via
 * AddActionToTreeNode and descends into folders. CheckActionsState walks the resulting view model
 * tree and asks each action for its state against a controller, reporting any thrown exception
 * instead of passing it on.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;


namespace Com.Torsatra.ServiceManager.ReportsBase
{
    internal static class ActionUtils
    {
        /// <summary>
        /// A separator is held back until a non-separator item follows, so a run of separators
        /// collapses to its last one and trailing separators are dropped; for example [A, sep1,
        /// sep2, B, sep3] yields [A, sep2, B]. The grid list gets every kept item, the tree list
        /// only when addTree is true, and otherwise the tree list stays empty.
        /// </summary>
        public static void InitActions(IReadOnlyList<ITreeConfigActionItem> actionItems, TreeNavigatorNode navigatorNode,
            Action<ToolClickArgs> toolClickHandler, bool addTree)
        {
            var actionItemsInTree = new List<ITreeConfigActionItem>();
            var actionItemsInGrid = new List<ITreeConfigActionItem>();
            ActionSeparator separator = null;
            foreach (var actionItem in actionItems)
            {
                if (actionItem is ActionSeparator pendingSep)
                {
                    separator = pendingSep;
                    continue;
                }

                if (separator != null)
                    actionItemsInGrid.Add(separator);
                actionItemsInGrid.Add(actionItem);

                if (addTree)
                {
                    if (separator != null)
                        actionItemsInTree.Add(separator);
                    actionItemsInTree.Add(actionItem);
                }

                // Here actionItem is never a separator, because separators hit the continue above,
                // so this clears the pending separator and it is emitted at most once.
                separator = actionItem is ActionSeparator sep ? sep : null;
            }

            // Both lists go through the same conversion, so test-only filtering applies to the
            // tree and the grid alike.
            InitActions(actionItemsInTree, navigatorNode.ToolsInTree, toolClickHandler);
            InitActions(actionItemsInGrid, navigatorNode.ToolsInGrid, toolClickHandler);
        }

        private static void InitActions(IReadOnlyList<ITreeConfigActionItem> actionItems,
            ICollection<BaseToolItemViewModel> toolItems, Action<ToolClickArgs> toolClickHandler)
        {
            foreach (var actionItem in actionItems)
            {
                var toolItem = AddActionToTreeNode(actionItem, toolClickHandler);
                if (toolItem == null)
                    continue;

                toolItems.Add(toolItem);
                // The cast holds because AddActionToTreeNode returns a PopUpToolItemViewModel for
                // every ActionFolder it keeps; the folder's children are added recursively into
                // that popup's own list.
                if (actionItem is ActionFolder folder)
                    InitActions(folder.ActionTree, ((PopUpToolItemViewModel) toolItem).ToolItems,
                        toolClickHandler);
            }
        }

        private static BaseToolItemViewModel AddActionToTreeNode(ITreeConfigActionItem actionItem,
            Action<ToolClickArgs> toolClickHandler)
        {
            // Test-only items are skipped unless client settings are in test mode; the null return
            // makes the caller drop the item and, for a folder, its whole subtree.
            if (!ClientSettingsConfig.Instance.IsTestMode && actionItem.IsTestOnly())
                return null;

            // Separators return early, so they never get a Position.
            if (actionItem is ActionSeparator)
                return new SeparatorToolItemViewModel();

            BaseToolItemViewModel toolItem;
            if (actionItem is ActionFolder folder)
                toolItem = new PopUpToolItemViewModel(folder.GetCaption());
            else
            {
                var actionToolItem = new ActionToolItemViewModel(actionItem.GetCaption(), toolClickHandler);
                // Only items implementing IAction carry the action and key gesture; other items
                // get a tool item with just a caption and the click handler.
                if (actionItem is IAction action)
                {
                    actionToolItem.Action = action;
                    actionToolItem.KeyGesture = action.KeyGesture;
                }

                toolItem = actionToolItem;
            }

            toolItem.Position = ToolTypePosition.Both;
            return toolItem;
        }

        public static void CheckActionsState(IReadOnlyList<BaseToolItemViewModel> items, IController controller,
            bool callFromTree)
        {
            foreach (var item in items)
            {
                // Popups are walked recursively; separators and other item types are ignored.
                switch (item)
                {
                    case ActionToolItemViewModel toolItemViewModel:
                        CheckActionState(toolItemViewModel, controller, callFromTree);
                        continue;
                    case PopUpToolItemViewModel popupItemViewMode:
                        CheckActionsState(popupItemViewMode.ToolItems, controller, callFromTree);
                        break;
                }
            }
        }

        private static void CheckActionState(ActionToolItemViewModel item, IController controller, bool callFromTree)
        {
            // Items with no attached action keep their current flags.
            if (((IAction) item.Action) is not { } action)
                return;
            try
            {
                switch (action.CheckActionState(new ActionArgs(controller, callFromTree)))
                {
                    case ActionState.Normal:
                        item.Enabled = true;
                        item.Visible = true;
                        break;
                    // Invisible keeps the previous Enabled value, and any state not listed in this
                    // switch leaves the item untouched.
                    case ActionState.Invisible:
                        item.Visible = false;
                        break;
                    case ActionState.Disabled:
                        item.Enabled = false;
                        item.Visible = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failing state check is reported asynchronously and leaves the item's flags
                // unchanged, so one broken action does not stop the loop over the others.
                MessageHelper.ProcessErrorAsync(ex);
            }
        }
    }
}
