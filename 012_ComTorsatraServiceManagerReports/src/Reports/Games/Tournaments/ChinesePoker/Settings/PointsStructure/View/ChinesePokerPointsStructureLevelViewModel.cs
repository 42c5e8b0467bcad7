/*
 * Backs one editable row of a points structure: its level number and point value, with change
 * notification. Validation flags a zero point with the resource text for an empty value.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.View;

internal class ChinesePokerPointsStructureLevelViewModel :
    BaseValidateViewModel,
    IPokerLevelsStructureLevelViewModel
{
    private int levelNumber;
    private decimal point;

    public int LevelNumber
    {
        get => levelNumber;
        set => SetPropertyValue(ref levelNumber, value);
    }

    public decimal Point
    {
        get => point;
        set => SetPropertyValue(ref point, value);
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(Point))
        {
            // Only exactly zero is flagged. A value such as 0.4 passes here, but the structure
            // view model truncates it to 0 when saving, and the level constructor then throws.
            if (Point == decimal.Zero)
                yield return new ValidationError("Points" + Resources.CANT_BE_EMPTY);
        }
    }
}
