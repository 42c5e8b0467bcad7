/*
 * Contract for a row carrying a readable and writable Range value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal interface IRangeRow
    {
        Range Range { get; set; }
    }
}
