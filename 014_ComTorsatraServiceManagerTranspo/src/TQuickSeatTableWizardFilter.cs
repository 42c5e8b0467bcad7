/*
 * Filter for wizard blocks: game, seats and stakes use the selectable filter types,
 * selectableByPlayer lists TGuid ids, and the two int? fields may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatTableWizardFilter: TQuickSeatBlockFilter
    {
        public TAttributeState[] attributes;
        public int? buyInMultiplier;
        public TQuickSeatStringFilter game;
        public int? numberOfGames;
        public TQuickSeatIntegerFilter seats;
        public TGuid[] selectableByPlayer;
        public TQuickSeatDecimalFilter stakes;
        public string tag;
    }
}
