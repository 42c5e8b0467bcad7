/*
 * Carries a snapshot of the break settings from one view model to others through the messenger;
 * all six values are fixed at construction and are read-only. The break view models here read only
 * BreaksChecked and BreakByLevel.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break
{
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods;

	internal class BreaksChangedMessage
    {
        public BreaksChangedMessage(bool breaksChecked, bool breakByLevel, double levelLength,
            int breakLength, PeriodType? breakPeriodType, int levelCount)
        {
            BreaksChecked = breaksChecked;
            BreakByLevel = breakByLevel;
            LevelLength = levelLength;
            BreakLength = breakLength;
            BreakPeriodType = breakPeriodType;
            LevelCount = levelCount;
        }

        public bool BreaksChecked { get; }
        public bool BreakByLevel { get; }
        public double LevelLength { get; }
        public int BreakLength { get; }
        public PeriodType? BreakPeriodType { get; }
        public int LevelCount { get; }
    }
}
