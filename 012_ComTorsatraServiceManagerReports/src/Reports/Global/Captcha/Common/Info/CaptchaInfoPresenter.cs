/*
 * Fills an ICaptchaInfoView from a live captcha (BLCaptchaInfo) or a stored one
 * (BLCaptchaHistory). The two public overloads share the player and client step, then take one of
 * two branches. A non-null GameSessionId leads to table details, and a null one leads to
 * tournament details. Client and operating system GUIDs are turned into display text through the
 * server dictionaries held since construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info
{
    internal class CaptchaInfoPresenter
    {
        private readonly ICaptchaInfoView view;
        private readonly IFormatProvider formatProvider;
        private readonly ServerDictionaries serverDictionaries;

        /// <summary>
        /// Clears the value labels so the designer's placeholder texts, such as "player", never
        /// show before data arrives. The game type heading is not cleared, so it keeps "Game:".
        /// </summary>
        public CaptchaInfoPresenter(ICaptchaInfoView view, IFormatProvider formatProvider, ServerDictionaries serverDictionaries)
        {
            this.view = view;
            this.formatProvider = formatProvider;
            this.serverDictionaries = serverDictionaries;
            view.SetPlayerLogin(string.Empty);
            view.SetGameName(string.Empty);
            view.SetSessionTitle(string.Empty);
            view.SetSessionInfo(string.Empty);
            view.SetClientType(string.Empty);
        }

        /// <summary>
        /// The choice rests on GameSessionId alone: with a session the table name and duration
        /// show, and otherwise the tournament caption is used.
        /// </summary>
        public virtual void SetCaptchaInfo(BLCaptchaInfo info)
        {
            SetCaptchaInfo(info.Player, info.ClientType, info.OperatingSystemType);
            if (info.GameSessionId != null) {
                SetTableInfo(info);
            } else {
                SetTournamentInfo(info.TournamentCaption);
            }
        }

        public virtual void SetCaptchaInfo(BLCaptchaHistory history)
        {
            SetCaptchaInfo(history.Player, history.ClientType, history.OperatingSystemType);
            if (history.GameSessionId != null) {
                SetTableInfo(history);
            } else {
                SetTournamentInfo(history.TournamentCaption);
            }
        }

        /// <summary>
        /// Both GUIDs are indexed into named dictionaries, and the two names are joined with a
        /// comma, for example "client, os".
        /// </summary>
        private void SetCaptchaInfo(BLPublicPlayerInfo player, BLBaseGUID clientTypeId, BLBaseGUID operatingSystemType)
        {
            view.SetPlayerLogin(player.Login);
            string clientType = serverDictionaries.GetDictionary("DYID_SESSION_CLIENT")[clientTypeId];
            string osType = serverDictionaries.GetDictionary("DYID_OPERATING_SYSTEM_TYPE")[operatingSystemType];
            view.SetClientType(clientType + ", " + osType);
        }

        private void SetTableInfo(BLCaptchaInfo info)
        {
            view.SetGameName(info.TableName);
            view.SetSessionTitle("Session:");
            SetSessionInfo(info);
        }

        /// <summary>
        /// A finish date of DateTime.MinValue means the session is still open, so the current UTC
        /// time ends the span. Whole hours come from truncating TotalHours, and minutes come from
        /// the 0–59 Minutes part. For example, a start at 10:00 with no finish and now at 12:05
        /// gives "2 h 5 min, 40 hands", and a 40-second span gives "&lt; 1 min".
        /// </summary>
        private void SetSessionInfo(BLCaptchaInfo info)
        {
            DateTime now = TimeZoneManager.Instance.GetUtcNow();
            TimeSpan span = (info.SessionFinishDate > DateTime.MinValue ? info.SessionFinishDate : now) - info.SessionStartDate;
            ICollection<string> components = new List<string>();
            if ((int)span.TotalHours > 0) {
                components.Add($"{(int)span.TotalHours} h");
            }
            if (span.Minutes > 0) {
                components.Add($"{span.Minutes} min");
            }
            string time;
            if (components.Count > 0) {
                time = string.Join(" ", components);
            }
            else {
                time = "< 1 min";
            }
            view.SetSessionInfo($"{time}, {info.Hands} hands");
        }

        /// <summary>
        /// Stored history shows the session's short ID rather than a duration, and the title
        /// changes to "Session ID:" to match.
        /// </summary>
        private void SetTableInfo(BLCaptchaHistory history)
        {
            view.SetGameName(history.TableName);
            view.SetSessionTitle("Session ID:");
            view.SetSessionInfo(history.GameSessionId.ToShortString());
        }

        /// <summary>
        /// The tournament type name plus a colon replaces the "Game:" heading, and the rich
        /// formatter's output fills the HTML-enabled game name label.
        /// </summary>
        private void SetTournamentInfo(TournamentCaptionData tournamentCaptionData)
        {
            view.SetGameType(tournamentCaptionData.TourneyTypeName + ":");
            view.SetGameName(TournamentCaptionDataRichFormatter.Format(tournamentCaptionData, formatProvider));
        }
    }
}
