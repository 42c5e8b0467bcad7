/*
 * Pairs a tournament setting with a format provider, so its string form is the rich caption text
 * for that setting.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;

internal class SatelliteTournamentDescription
{
    private readonly IFormatProvider formatProvider;

    public SatelliteTournamentDescription(BLBaseTournamentSetting tournamentSetting, IFormatProvider formatProvider)
    {
        TournamentSetting = tournamentSetting;
        this.formatProvider = formatProvider;
    }

    /// <summary>
    /// Read-only, assigned once in the constructor.
    /// </summary>
    public BLBaseTournamentSetting TournamentSetting { get; }

    public override string ToString()
    {
        // A new caption data object is built from the setting on every call.
        return TournamentSettingsCaptionDataRichFormatter.Format(new TournamentSettingsCaptionData(TournamentSetting), formatProvider);
    }
}
