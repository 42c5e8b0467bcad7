/*
 * Formats a TimeSpan level length for reports by passing it through string.Format with a
 * LevelLengthFormatProvider. The provider is created once per formatter and decides the resulting
 * text.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

internal class LevelLengthFormatter : StringValuePropertyFormatter<TimeSpan>
{
    private readonly IFormatProvider formatProvider;

    public LevelLengthFormatter()
    {
        formatProvider = new LevelLengthFormatProvider();
    }

    public override string Format(TimeSpan value, BLReportBase context)
    {
        // Because a custom provider is passed, string.Format asks it for an ICustomFormatter
        // before falling back to TimeSpan's own ToString.
        return string.Format(formatProvider, "{0}", value);
    }
}
