/*
 * Report row for one face's game-client appearance, built from the TGameClientAppearance
 * transport. The constructor turns the face and the six section enabled flags into two display
 * values, Face and Appearance. It also sets a Disabled flag that the properties descriptor uses to
 * gray out the row.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

[ClassVersion("1.6")]
internal class BLGameClientAppearanceReport: BLReportBase
{
    protected BLGameClientAppearanceReport(TGameClientAppearance transport, IServer server)
        : base(transport, server)
    {
        // Only null is replaced by the resource default. An empty face string is kept as is,
        // though it is still reported as Default below.
        Face = transport.face ?? Resources.DEFAULT;

        if (string.IsNullOrEmpty(transport.face))
        {
            Appearance = "Default";
        }
        else
        {
            // Example: face "A" with only tournament status coloring enabled gives Custom. Face
            // "A" with all six sections disabled gives Default with Disabled set to true.
            if (IsEnabledUseFaceSettings(transport))
            {
                Appearance = "Custom";
            }
            else
            {
                Appearance = "Default";
                Disabled = true;
            }
        }
    }

    protected BLGameClientAppearanceReport()
    {
    }

    /// <summary>
    /// True when at least one of the six section enabled flags is set; each section object in the
    /// transport is read here.
    /// </summary>
    private static bool IsEnabledUseFaceSettings(TGameClientAppearance transport)
    {
        return transport.gamesFilterAppearance.enabled ||
               transport.gamesInListHighlighting.enabled ||
               transport.myGamesHighlighting.enabled ||
               transport.otherAppearanceSettings.enabled ||
               transport.tournamentStatusColoring.enabled ||
               transport.tileImageHighlighting.enabled;
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Face
    {
        get;
    }

    [CommonCategory]
    [DisplayText("Appearance")]
    public string Appearance
    {
        get;
    }

    public bool Disabled
    {
        get;
    }

    public override string GetCaption()
    {
        return "Game client appearance";
    }

    /// <summary>
    /// Fixes the column order as Face, then Appearance; Disabled is not among the listed
    /// properties.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(Face), nameof(Appearance)
        };
    }

}
