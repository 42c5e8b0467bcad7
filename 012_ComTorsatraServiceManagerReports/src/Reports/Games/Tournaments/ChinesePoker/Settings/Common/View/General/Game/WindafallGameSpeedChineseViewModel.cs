/*
 * Keeps the Chinese poker game speed timeouts in whole seconds for editing, loads them from a
 * PokerWindfallSetting and writes them back as TimeSpans. SetDefault, SetSettings and Save each
 * let the base class handle its own fields first, then add first street, next street and fantasy
 * timeouts. First and next street carry Range(1, 999) attributes. The fantasy timeout is checked
 * in ValidateProperty instead, because its rule depends on IsEnabledFantasyTimeout. Changing that
 * flag re-runs validation for FantasyTimeout.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;

internal class WindafallGameSpeedChineseViewModel :
    GameSpeedWindfallViewModel,
    IGameSpeedChineseViewModel
{
    private int fantasyTimeout;
    private int firstStreetTimeout;

    private bool isEnabledFantasyTimeout;
    private int nextStreetTimeout;

    [Range(1, 999, ErrorMessage = "First street timeout must be greater than 0")]
    public int FirstStreetTimeout
    {
        get => firstStreetTimeout;
        set => SetPropertyValue(ref firstStreetTimeout, value);
    }

    [Range(1, 999, ErrorMessage = "Next street timeout must be greater than 0")]
    public int NextStreetTimeout
    {
        get => nextStreetTimeout;
        set => SetPropertyValue(ref nextStreetTimeout, value);
    }
    public int FantasyTimeout
    {
        get => fantasyTimeout;
        set => SetPropertyValue(ref fantasyTimeout, value);
    }

    public bool IsEnabledFantasyTimeout
    {
        get => isEnabledFantasyTimeout;
        set
        {
            // OnIsEnabledFantasyTimeoutChanged runs only when SetPropertyValue reports a change,
            // so assigning the same value does not re-validate.
            if (SetPropertyValue(ref isEnabledFantasyTimeout, value))
            {
                OnIsEnabledFantasyTimeoutChanged();
            }
        }
    }

    private void OnIsEnabledFantasyTimeoutChanged()
    {
        // The error shown for FantasyTimeout depends on this flag, so turning the flag off must
        // clear a stale error and turning it on must raise one for a zero value.
        Validate(nameof(FantasyTimeout));
    }

    public override void SetDefault()
    {
        base.SetDefault();
        FirstStreetTimeout = 25;
        NextStreetTimeout = 18;
        FantasyTimeout = 90;
    }

    public override void SetSettings(PokerWindfallSetting windfallSetting)
    {
        base.SetSettings(windfallSetting);

        // Casting TotalSeconds to int truncates fractions, so 25.7 seconds loads as 25.
        NextStreetTimeout = (int)windfallSetting.NextStreetTimeout.TotalSeconds;
        FirstStreetTimeout = (int)windfallSetting.FirstStreetTimeout.TotalSeconds;
        FantasyTimeout = (int)windfallSetting.FantasyTimeout.TotalSeconds;
    }

    public override void Save(PokerWindfallSetting windfallSetting)
    {
        base.Save(windfallSetting);

        // Whole seconds become a TimeSpan, so FantasyTimeout 90 is saved as one minute thirty
        // seconds.
        windfallSetting.NextStreetTimeout = new TimeSpan(0, 0, NextStreetTimeout);
        windfallSetting.FirstStreetTimeout = new TimeSpan(0, 0, FirstStreetTimeout);
        windfallSetting.FantasyTimeout = new TimeSpan(0, 0, FantasyTimeout);
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(FantasyTimeout))
        {
            // An error comes only when the flag is on and the value is exactly 0. With the flag
            // off, 0 passes.
            if (IsEnabledFantasyTimeout && FantasyTimeout == 0)
            {
                yield return new ValidationError("Fantasy timeout must be greater than 0");
            }
        }
    }
}
