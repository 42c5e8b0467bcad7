/*
 * Game-speed editor for poker tournaments. It adds an action timeout in whole seconds to the base
 * time banks and picks its default by tourney type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game
{
    internal class GameSpeedPokerViewModel : GameSpeedTournamentViewModel
    {
        int actionTimeOutInSeconds;

        /// <summary>
        /// The valid range is 1 to 999, and the message text comes from the Resources class.
        /// </summary>
        [Range(1, 999, ErrorMessageResourceName = nameof(Resources.ACTION_TIMEOUT_CANT_BE_NULL), ErrorMessageResourceType = typeof(Resources))]
        public int ActionTimeOutInSeconds
        {
            get => actionTimeOutInSeconds;
            set => SetPropertyValue(ref actionTimeOutInSeconds, value, nameof(ActionTimeOutInSeconds));
        }

        public override void SetDefault()
        {
            base.SetDefault();
            // SitAndGo and Regular get 30 seconds, Live gets 0, and any other type keeps the
            // previous value.
            if (TourneyType == TourneyTypes.SitAndGo || TourneyType == TourneyTypes.Regular)
            {
                ActionTimeOutInSeconds = 30;
            }
            else if (TourneyType == TourneyTypes.Live)
            {
                ActionTimeOutInSeconds = 0;
            }
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            base.Init(tournamentSetting);
            // Loads whole seconds only, so 29.5 s loads as 29.
            ActionTimeOutInSeconds = (int)tournamentSetting.ActionTimeOut.TotalSeconds;
        }

        public override void Save()
        {
            base.Save();
            // Writes to the stored setting, so SetTournamentSettings has to run before Save.
            tournamentSetting.ActionTimeOut = new TimeSpan(0, 0, ActionTimeOutInSeconds);
        }
    }
}
