/*
 * View model for the player notes selector. It adds nothing to its multi-selector base and only
 * calls the base constructor.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes.View
{
    public class PlayerNotesSelectorLayoutItemValueViewModel : MultiSelectorByItemsLayoutItemValueViewModel
    {
        public PlayerNotesSelectorLayoutItemValueViewModel() : base()
        { }
    }
}
