/*
 * Message carrying the rebuy-levels state: built with values while rebuys are on, or built empty
 * to mark rebuys off, with LevelsChecked false and RebuyLevels 0.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys
{
    internal class RebuyLevelsCheckedMessage : RebuysCheckedMessage
    {
        public RebuyLevelsCheckedMessage(bool levelsChecked, int rebuyLevels) : base(true)
        {
            LevelsChecked = levelsChecked;
            RebuyLevels = rebuyLevels;
        }

        public RebuyLevelsCheckedMessage() : base(false)
        {
        }

        public bool LevelsChecked { get; }

        public int RebuyLevels { get; }
    }
}
