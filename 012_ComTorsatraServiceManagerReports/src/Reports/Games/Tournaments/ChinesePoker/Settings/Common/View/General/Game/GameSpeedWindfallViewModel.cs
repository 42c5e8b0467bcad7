/*
 * Game-speed base for windfall settings. Unlike the tournament variant, it stores no setting and
 * takes a PokerWindfallSetting as an argument to both SetSettings and Save.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    internal abstract class GameSpeedWindfallViewModel : GameSpeedViewModel
    {
        public virtual void SetSettings(PokerWindfallSetting windfallSetting)
        {
            // Truncates to whole seconds, so 15.8 s loads as 15.
            TimeBankInSeconds = (int)windfallSetting.PlayerTimeBank.TotalSeconds;
            AdditionalTimeBankInSeconds = (int)windfallSetting.AdditionalTimeBank.TotalSeconds;
        }

        public virtual void SetDefault()
        {
            // Windfall defaults are a 15 second bank with a 10 second addition.
            TimeBankInSeconds = 15;
            AdditionalTimeBankInSeconds = 10;
        }

        public virtual void Save(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.PlayerTimeBank = new TimeSpan(0, 0, TimeBankInSeconds);
            windfallSetting.AdditionalTimeBank = new TimeSpan(0, 0, AdditionalTimeBankInSeconds);
        }
    }
}
