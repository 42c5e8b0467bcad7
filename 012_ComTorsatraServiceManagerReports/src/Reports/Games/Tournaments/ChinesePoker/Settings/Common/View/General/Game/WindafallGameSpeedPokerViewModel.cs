/*
 * Adds a single action timeout, in whole seconds, to the base Windfall game speed settings. It
 * follows the same base-first order in SetSettings, SetDefault and Save, and converts between
 * seconds and TimeSpan. The Range attribute limits it to 1 to 999, with its message taken from
 * resources.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using System;
using System.ComponentModel.DataAnnotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;

internal class WindafallGameSpeedPokerViewModel :
    GameSpeedWindfallViewModel
{
    private int actionTimeOutInSeconds;

    [Range(1, 999, ErrorMessageResourceName = nameof(Resources.ACTION_TIMEOUT_CANT_BE_NULL), ErrorMessageResourceType = typeof(Resources))]
    public int ActionTimeOutInSeconds
    {
        get => actionTimeOutInSeconds;
        set => SetPropertyValue(ref actionTimeOutInSeconds, value);
    }

    public override void SetSettings(PokerWindfallSetting windfallSetting)
    {
        base.SetSettings(windfallSetting);

        // The int cast truncates, so 15.9 seconds loads as 15.
        ActionTimeOutInSeconds = (int)windfallSetting.ActionTimeOut.TotalSeconds;
    }

    public override void SetDefault()
    {
        base.SetDefault();
        ActionTimeOutInSeconds = 15;
    }

    public override void Save(PokerWindfallSetting windfallSetting)
    {
        base.Save(windfallSetting);

        // For example, ActionTimeOutInSeconds 15 becomes a TimeSpan of 00:00:15.
        windfallSetting.ActionTimeOut = new TimeSpan(0, 0, ActionTimeOutInSeconds);
    }
}
