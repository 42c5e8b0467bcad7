/*
 * Tournament counterpart of the table wizard filter, with buyInCost in place of stakes and no
 * buyInMultiplier.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatTournamentWizardFilter: TQuickSeatBlockFilter
    {
        public TAttributeState[] attributes;
        public TQuickSeatDecimalFilter buyInCost;
        public TQuickSeatStringFilter game;
        public int? numberOfGames;
        public TQuickSeatIntegerFilter seats;
        public TGuid[] selectableByPlayer;
        public string tag;
    }
}
