/*
 * Turns a tree of tool item view models into DevExpress bar items inside a popup menu. A recursive
 * overload keeps only the items marked for the context menu and nests popup items as sub-menus. It
 * turns separators into group breaks and gives each action its own button, which is then handed
 * back to the view model.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    public static class ToolItemManager
    {
        private static BarItem GetBarItem(ActionToolItemViewModel actionToolItemViewModel)
        {
            BarButtonItem barButtonItem;

            barButtonItem =
                new()
                {
                    Caption = actionToolItemViewModel.Name,
                    Enabled = actionToolItemViewModel.Enabled
                };

            // None means no image; any other IconType value is used directly as the image index.
            if (actionToolItemViewModel.IconType != GridNavigators.ReportIcon.None)
            {
                barButtonItem.ImageIndex = (int)actionToolItemViewModel.IconType;
            }

            if (actionToolItemViewModel.IsRightAlignment)
                barButtonItem.Alignment = BarItemLinkAlignment.Right;

            // A click runs the view model's command with false as its parameter.
            barButtonItem.ItemClick += (sender, args) =>
                                                        {
                                                            actionToolItemViewModel.ClickCommand.Execute(false);
                                                        };

            return  barButtonItem;
        }
        
        public static void AddItems(IReadOnlyList<BaseToolItemViewModel> toolItemViewModels, PopupMenu popupMenu)
        {
            AddItems(toolItemViewModels, popupMenu.ItemLinks, popupMenu.Manager);
        }

        private static void AddItems(IReadOnlyList<BaseToolItemViewModel> toolItemViewModels, BarItemLinkCollection itemsLinks, BarManager barManager)
        {
            // A separator only sets this flag, so the next item added at this level begins a
            // group. Repeated separators give one break, and a trailing separator has no effect.
            bool beginGroup =   false;
            foreach (var tool_item in toolItemViewModels)
            {
                // The same filter applies inside sub-menus, because the recursion passes each
                // popup's children through it.
                if ((tool_item.Position & ToolTypePosition.ContextMenu) == 0)
                    continue;
                
                switch (tool_item)
                {
                    case PopUpToolItemViewModel popupToolItemViewModel:
                        var popup_sub_item  =   new BarSubItem(barManager, popupToolItemViewModel.Name);

                        itemsLinks.Add(popup_sub_item).BeginGroup   =   beginGroup;
                        beginGroup                                  =   false;

                        // The recursion starts with its own cleared flag, so a group break never
                        // carries into the first child.
                        AddItems(popupToolItemViewModel.ToolItems, popup_sub_item.ItemLinks, barManager);
                        break;

                    case SeparatorToolItemViewModel:
                        beginGroup  =   true;
                        break;

                    case ActionToolItemViewModel actionToolItemViewModel:
                        var bar_item  =   GetBarItem(actionToolItemViewModel);

                        tool_item.SetBarItem(bar_item);

                        itemsLinks.Add(bar_item).BeginGroup   =   beginGroup;
                        beginGroup                            =   false;

                        break;
                }
            }
        }

        public static void   RefreshToolItems(IReadOnlyList<BaseToolItemViewModel>   toolItems)
        {
            // This loop does not descend into popup children itself.
            foreach (var tool_item in toolItems)
                tool_item.RefreshTools();
        }
    }
}
