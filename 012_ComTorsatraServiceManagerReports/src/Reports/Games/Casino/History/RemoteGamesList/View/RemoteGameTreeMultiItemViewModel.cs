/*
 * View model for one game row in the grouped multi-select tree: it copies the game's external flag
 * onto the row, so the row exposes it alongside the caption passed to the base.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList.View
{
    internal class RemoteGameTreeMultiItemViewModel:TreeMultiItemViewModel<RemoteGameItem>
    {
        public RemoteGameTreeMultiItemViewModel(GroupTreeMultiItemViewModel<RemoteGameItem> groupTreeMultiItem, RemoteGameItem key, string value) : base(groupTreeMultiItem, key, value)
        {
            // Copied once, at construction. Later changes to the item's flag are not reflected
            // here.
            IsExternalType = key.IsExternalType;
        }

        public bool IsExternalType { get; set; }
    }
}
