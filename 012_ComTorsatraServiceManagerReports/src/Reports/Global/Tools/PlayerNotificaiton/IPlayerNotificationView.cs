/*
 * Declares the notification channel, schedule and message status enums, plus the view contract of
 * the player notification editor. The view is an IWin32Window, so it can serve as the owner of
 * dialogs. It exposes find views for tournaments, settings and players, schedule fields, languages
 * and per-language messages, and button visibility setters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;



namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    /// <summary>
    /// MainLobby is declared last but has the value 0, which makes it the default. Each attribute
    /// number matches its member's value, 0 to 4.
    /// </summary>
    public enum PlayerNotificationType
    {
        [EnumDescription("PlayerNotificationType_PushAndroid", 1)]
        PushAndroid = 1,
        [EnumDescription("PlayerNotificationType_PushIos", 2)]
        PushIos = 2,
        [EnumDescription("PlayerNotificationType_SmsMessage", 3)]
        SmsMessage = 3,
        [EnumDescription("PlayerNotificationType_Tables", 4)]
        Tables = 4,
        [EnumDescription("PlayerNotificationType_MainLobby", 0)]
        MainLobby = 0
    }

    /// <summary>
    /// Implicit values run Daily 0, Immediately 1 and OnSpecificDate 2, so an unset schedule type
    /// reads as Daily.
    /// </summary>
    public enum PlayerNotificationScheduleType
    {
        [EnumDescription("PlayerNotificationScheduleType_Daily")]
        Daily,

        [EnumDescription("PlayerNotificationScheduleType_Immediately")]
        Immediately,

        [EnumDescription("PlayerNotificationScheduleType_OnSpecificDate")]
        OnSpecificDate,
    }

    /// <summary>
    /// Implicit values run Active 0 to Draft 4. Active is the default, and inserting a member
    /// renumbers every member after it.
    /// </summary>
    public enum MessageStatus
    {
        [EnumDescription("MessageStatus_Active")]
        Active,
        [EnumDescription("MessageStatus_Canceled")]
        Canceled,
        [EnumDescription("MessageStatus_Finished")]
        Finished,
        [EnumDescription("MessageStatus_Scheduled")]
        Scheduled,
        [EnumDescription("MessageStatus_Draft")]
        Draft,

    }

    interface IPlayerNotificationView : IWin32Window
    {
        FindTournamentView FindTournamentView { get; }
        FindTournamentSettingView FindTournamentSettingView { get; }
        bool PlayersByRule { get; set; }
        IFindSimpleMultiUsersView FindPlayersView { get; }
        void SetPlayersAccessRulesViewMode(AccessRuleSingleSelectionViewModel viewModel);
        IReadOnlyList<PlayerNotificationType> NotificationTypes { get; set; }
        bool SmsNotificationEnabled { get; set; }
        PlayerNotificationScheduleType ScheduleType { get; set; }
        DateTime ScheduleDate { get; set; }
        IReadOnlyList<DateTime> ScheduleTimes { get; set; }
        DateTime ScheduleStartDate { get; set; }
        DateTime ScheduleEndDate { get; set; }

        /// <summary>
        /// Receives the schedule types with their display texts as a read-only dictionary, plus one
        /// tooltip.
        /// </summary>
        void SetSchedule(IReadOnlyDictionary<PlayerNotificationScheduleType, string> scheduleTypes, string tooltip);

        /// <summary>
        /// The three Show methods match the three schedule types by name: Immediately,
        /// OnSpecificDate and Daily.
        /// </summary>
        void ShowImmediatelySchedule();
        void ShowDateSchedule();
        void ShowDailySchedule();
        void SetLanguages(IDictionary<LanguageCode, string> languages);
        IMessage Message { get; }
        LanguageCode SelectedLanguage { set; }
        void SetMessages(Dictionary<LanguageCode, BLPlayerNotificationText> messages, bool hideEmpty);
        void SetReadOnly();
        void ShowHistoryButton(bool visible);
        void ShowResendButton(bool visible);
        void ShowSaveButton(bool visible);
        /// <summary>
        /// OnLoad and OnSave take a single bool, the same shape as the service's OnLoad and OnSave
        /// callbacks.
        /// </summary>
        void OnLoad(bool isLoaded);
        void OnSave(bool success);
        void ValidateDates();
        void Close();
    }
}
