/*
 * A tree item for one selectable casino game that exposes the game's face and type as notifying
 * properties. Disable locks the item and keeps its parent group's read-only flag in step with its
 * children.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class CasinoGameTreeMultiItemViewModel : TreeMultiItemViewModel<GameClientAppearanceGameId>
    {
        private string face;
        private CasinoGameClientAppearanceType type;

        public CasinoGameTreeMultiItemViewModel(
            GroupTreeMultiItemViewModel<GameClientAppearanceGameId> groupTreeMultiItem,
            GameClientAppearanceGameId key,
            string value)
            : base(groupTreeMultiItem, key, value)
        {
            // A game without a face is shown under the face "General".
            Face = key.Face ?? "General";
            Type = key.Type;
        }

        public string Face
        {
            get { return face; }
            set { SetPropertyValue(ref face, value, nameof(Face)); }
        }

        public CasinoGameClientAppearanceType Type
        {
            get { return type; }
            set { SetPropertyValue(ref type, value, nameof(Type)); }
        }

        /// <summary>
        /// The parent becomes read-only if any of its children is read-only. So locking one game
        /// locks its group, and the group unlocks only once none of its children is locked.
        /// </summary>
        public void Disable(bool disabled)
        {
            IsReadOnly = disabled;
            parentItem.IsReadOnly = parentItem.Items.Any(item => item.IsReadOnly);
        }
    }
}
