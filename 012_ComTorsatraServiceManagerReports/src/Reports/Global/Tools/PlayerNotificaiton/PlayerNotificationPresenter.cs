/*
 * Drives the player-notification editor form, moving data between the view and the service's
 * PlayerNotification. The constructor builds player, tournament and tournament-setting search
 * presenters and the access-rule view model, then routes the service's load and save callbacks to
 * the view. Load subscribes to time-offset changes, fills languages and access rules, and only
 * then starts service.Load; OnLoad later copies the loaded notification into the view. SetMessage
 * and GetMessage move one language's message between the shared editor and the model. Save writes
 * the filter, schedule and image back before calling service.Save, and Close drops the time-offset
 * subscription that Load added.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;

class PlayerNotificationPresenter
{
    private readonly OperationType operationType;
    private readonly TimeZoneManager timeZoneManager;
    private readonly IPlayerNotificationView view;
    private readonly IPlayerNotificationService service;
    private readonly ImageHelper imageHelper;
    private readonly FindSimpleMultiUsersPresenter findPlayersPresenter;
    private readonly AccessRuleSingleSelectionViewModel playerAccessRulesViewModel;

    private readonly FindSingleObjectPresenter<FoundTournamentRow> findTournamentPresenter;
    private readonly FindSingleObjectPresenter<FoundTournamentSettingRow> findTournamentSettingPresenter;

    public PlayerNotificationPresenter(OperationType operationType, IPlayerNotificationView view,
        IPlayerNotificationService service, ImageHelper imageHelper)
    {
        this.operationType = operationType;
        this.view = view;
        this.service = service;
        this.imageHelper = imageHelper;
        timeZoneManager = TimeZoneManager.Instance;

        findPlayersPresenter = new FindSimpleMultiUsersPresenter(view.FindPlayersView, service.FindPlayersService)
        {
            BeforeDelete = () => MessageHelper.ShowQuestionMessage("Clear list of selected players?") == DialogResult.Yes
        };


        playerAccessRulesViewModel = new AccessRuleSingleSelectionViewModel(service.AccessRuleNavigationService);
        view.SetPlayersAccessRulesViewMode(playerAccessRulesViewModel);

        service.OnLoad = view.OnLoad;
        service.OnSave = view.OnSave;

        findTournamentPresenter = new FindSingleObjectPresenter<FoundTournamentRow>(view.FindTournamentView,
            service.FindTournamentService);

        findTournamentSettingPresenter =
            new FindSingleObjectPresenter<FoundTournamentSettingRow>(view.FindTournamentSettingView,
                service.FindTournamentSettingService);

        // The variable is true only for the View operation. It makes the form read-only, shows
        // History, and shows Resend only when the service allows it. Edit and Clone keep Save.
        var clone = operationType == OperationType.View;
        if (clone)
        {
            playerAccessRulesViewModel.IsReadOnly = true;
            view.SetReadOnly();
        }

        view.SmsNotificationEnabled = service.SmsNotificationEnabled;
        view.Message.SetTemplateIdVisible(service.SmsTemplateIdFeatureEnabled);

        view.ShowHistoryButton(clone);

        var resendEnabled = service.ResendEnabled;
        view.ShowResendButton(clone && resendEnabled);
        view.ShowSaveButton(!clone);
    }

    /// <summary>
    /// Schedule captions embed the offset text, so they are rebuilt whenever the offset changes.
    /// </summary>
    private void OnTimeOffsetChanged(object? sender, EventArgs eventArgs)
    {
        UpdateScheduleTypeNames();
    }

    private void UpdateScheduleTypeNames()
    {
        var timeOffset = timeZoneManager.OffsetString;
        var values = new Dictionary<PlayerNotificationScheduleType, string>
        {
            [PlayerNotificationScheduleType.Immediately] = "Immediately",
            [PlayerNotificationScheduleType.OnSpecificDate] = "On date (" + timeOffset + ")",
            [PlayerNotificationScheduleType.Daily] = "Daily (" + timeOffset + ")"
        };
        // The description tells the user that every schedule date is entered in the offset from
        // the application settings.
        var description = "All dates are specified with " + timeOffset + " offset" +
                          "\nTime offset from Service Manager settings is used";
        view.SetSchedule(values, description);
    }

    /// <summary>
    /// The method is async void, so callers cannot await it. Errors from fetching access rules are
    /// reported through MessageHelper and loading continues. A failed fetch leaves an empty rule
    /// list. Awaiting the rules before service.Load means the rule items are already set when the
    /// loaded data arrives.
    /// </summary>
    public async void Load()
    {
        timeZoneManager.OnTimeOffsetChanged += OnTimeOffsetChanged;
        UpdateScheduleTypeNames();
        var languages = service.GetLanguages();
        view.SetLanguages(languages);

        try
        {
            var accessRulesResult = await service.GetAccessRules();
            if (accessRulesResult.IsLoaded)
            {
                playerAccessRulesViewModel.SetData(accessRulesResult.Objects);
            }
            else
            {
                playerAccessRulesViewModel.Items = new ObservableCollection<AccessRuleItemViewModel>();
            }
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }

        service.Load();
    }

    /// <summary>
    /// Runs after the service has loaded PlayerNotification and does nothing when loading failed.
    /// </summary>
    public void OnLoad(bool success)
    {
        if (!success)
        {
            return;
        }

        var playerNotification = service.PlayerNotification;


        // A clone drops the source Guid, so the copy no longer carries the original's identifier.
        if (operationType == OperationType.Clone)
        {
            playerNotification.Guid = null;
        }

        var filter = playerNotification.Filter;
        if (filter.RuleGuid != null)
        {
            view.PlayersByRule = true;
            playerAccessRulesViewModel.SelectedKey = filter.RuleGuid;
        }

        // This check follows the rule check, so when both a rule and a player list are present the
        // player list decides the mode.
        if (filter.Players != null)
        {
            view.PlayersByRule = false;

            findPlayersPresenter.Select(filter
                .Players
                .Select(user => new FoundUserRow(user))
                .ToList());
        }

        view.NotificationTypes = playerNotification.Types;

        var schedule = playerNotification.Schedule;
        var scheduleType = schedule.Type;
        view.ScheduleType = scheduleType;
        switch (scheduleType)
        {
            case PlayerNotificationScheduleType.Daily:
                // Stored times are UTC time-of-day offsets. Adding them to today's UTC date gives
                // a full DateTime that GetLocal can convert for display; Save reverses this
                // conversion.
                view.ScheduleTimes = schedule
                    .Times
                    .Select(time => timeZoneManager.GetLocal(timeZoneManager.GetUtcToday() + time))
                    .ToList();
                view.ScheduleStartDate = timeZoneManager.GetLocal(schedule.StartDate);
                view.ScheduleEndDate = timeZoneManager.GetLocal(schedule.EndDate);
                break;
            case PlayerNotificationScheduleType.OnSpecificDate:
                view.ScheduleDate = timeZoneManager.GetLocal(schedule.StartDate);
                break;
        }

        imageHelper.InitImage(playerNotification.Image, playerNotification.ImageUrl);
        var messages = playerNotification
            .Messages
            .Values
            .ToDictionary(message => message.Language, message => message);
        view.SetMessages(messages, operationType == OperationType.View);

        var defaultLanguageCode = DefaultLanguageCode;
        // This is the first language whose message has text. The default language is selected
        // unless its text is empty and such a language exists.
        var firstLanguageCode = messages
            .FirstOrDefault(message => !string.IsNullOrEmpty(message.Value.Text))
            .Key;
        view.SelectedLanguage = string.IsNullOrEmpty(messages[defaultLanguageCode].Text) &&
                                firstLanguageCode != null
            ? firstLanguageCode
            : defaultLanguageCode;
        
        // Edit and Clone check the loaded dates in the view right away. View mode is read-only and
        // skips this check.
        if (operationType is OperationType.Edit or OperationType.Clone)
        {
            view.ValidateDates();
        }

    }

    public void OnScheduleTypeChanged()
    {
        switch (view.ScheduleType)
        {
            case PlayerNotificationScheduleType.Immediately:
                view.ShowImmediatelySchedule();
                break;
            case PlayerNotificationScheduleType.OnSpecificDate:
                view.ShowDateSchedule();
                break;
            case PlayerNotificationScheduleType.Daily:
                view.ShowDailySchedule();
                break;
        }
    }

    public void AddImageFromDisk()
    {
        imageHelper.AddImageFromDisk();
    }

    public void AddImageFromUrl()
    {
        imageHelper.AddImageFromUrl(view);
    }

    public void DeleteImage()
    {
        imageHelper.DeleteImage();
    }

    /// <summary>
    /// Copies the editor's text, template id and link target into the model message for the given
    /// language. The caller picks which language, typically the one being left.
    /// </summary>
    public void SetMessage(LanguageCode languageCode)
    {
        var notificationMessage = service.PlayerNotification.Messages[languageCode];
        var message = view.Message;
        notificationMessage.Text = message.MessageText;
        notificationMessage.TemplateId = message.TemplateId;

        // An empty link name means no link, whatever target is selected.
        if (string.IsNullOrEmpty(message.LinkName))
        {
            notificationMessage.ClearLink();
            return;
        }

        if (message.TargetIsUrl)
        {
            notificationMessage.SetWebLink(message.Url);
        }
        else if (message.TargetIsTournament)
        {
            var foundTournamentRow = findTournamentPresenter.Selected;
            if (foundTournamentRow == null)
            {
                notificationMessage.ClearLink();
                return;
            }

            var tournament = foundTournamentRow.Tournament;
            // The found row is cached by Guid so GetMessage can reselect it later from the stored
            // id alone.
            if (!service.Tournaments.ContainsKey(tournament.Guid))
            {
                service.Tournaments.Add(tournament.Guid, foundTournamentRow);
            }

            notificationMessage.SetTournamentLink(tournament.Guid);
        }
        else if (message.TargetIsSetting)
        {
            var foundTournamentSettingRow = findTournamentSettingPresenter.Selected;
            if (foundTournamentSettingRow == null)
            {
                notificationMessage.ClearLink();
                return;
            }

            var tournamentSetting = foundTournamentSettingRow.TournamentSetting;
            if (!service.TournamentSettings.ContainsKey(tournamentSetting.Guid))
            {
                service.TournamentSettings.Add(tournamentSetting.Guid, foundTournamentSettingRow);
            }

            notificationMessage.SetTournamentSettingLink(tournamentSetting.Guid);
        }

        // The name is applied only after one of the Set*Link calls has created the link.
        notificationMessage.InternalLink!.Name = message.LinkName;
    }

    /// <summary>
    /// Returns true when at least one language has non-empty text. If every message is empty, or
    /// there are no messages, it returns false.
    /// </summary>
    public bool ValidateMessages()
    {
        return !service
            .PlayerNotification
            .Messages
            .Values
            .All(message => string.IsNullOrEmpty(message.Text));
    }

    public LanguageCode DefaultLanguageCode => service.DefaultLanguageCode;

    /// <summary>
    /// Loads one language's message into the shared editor. Every field, including both search
    /// selections, is reset first so a language without a link does not show the previous
    /// language's link.
    /// </summary>
    public void GetMessage(LanguageCode languageCode)
    {
        var notificationMessage = service.PlayerNotification.Messages[languageCode];
        var message = view.Message;
        message.SetLanguage(languageCode.Equals(DefaultLanguageCode));
        message.MessageText = notificationMessage.Text;
        message.TemplateId = notificationMessage.TemplateId;
        message.TargetIsUrl = true;
        message.Url = string.Empty;
        message.LinkName = string.Empty;
        findTournamentPresenter.Select(null);
        findTournamentSettingPresenter.Select(null);

        var link = notificationMessage.InternalLink;
        if (link == null) return;

        switch (link.Type)
        {
            case InternalLinkType.Web:
                message.TargetIsUrl = true;
                message.Url = link.Url;
                break;
            case InternalLinkType.Tournament:
                message.TargetIsTournament = true;
                // The row comes from the service cache, which SetMessage fills when a tournament
                // is chosen.
                findTournamentPresenter.Select(service.Tournaments[link.TournamentId]);
                break;
            case InternalLinkType.TournamentSetting:
                message.TargetIsSetting = true;
                findTournamentSettingPresenter.Select(service.TournamentSettings[link.TournamentSettingId]);
                break;
        }

        message.LinkName = link.Name;
    }

    /// <summary>
    /// Does nothing while an image is still loading, so a half-loaded image is not saved.
    /// </summary>
    public void Save()
    {
        if (imageHelper.ImageIsLoading) return;

        var playerNotification = service.PlayerNotification;

        var filter = playerNotification.Filter;
        // Only one audience is kept. Choosing a rule nulls the player list, and choosing players
        // nulls the rule.
        if (view.PlayersByRule)
        {
            filter.Players = null;
            filter.RuleGuid = playerAccessRulesViewModel.SelectedKey;
        }
        else
        {
            filter.Players = findPlayersPresenter.SelectedUsers;
            filter.RuleGuid = null;
        }

        playerNotification.SetTypes(view.NotificationTypes);

        var scheduleType = view.ScheduleType;
        var schedule = playerNotification.Schedule;
        schedule.Type = scheduleType;
        switch (scheduleType)
        {
            case PlayerNotificationScheduleType.Daily:
                // Local times become UTC time-of-day values; with a +03:00 offset, local 10:00 is
                // stored as 07:00. Distinct drops entries that end up at the same UTC time.
                schedule.Times = view
                    .ScheduleTimes
                    .Select(time => timeZoneManager.GetUtc(time).TimeOfDay)
                    .Distinct()
                    .ToList();
                schedule.StartDate = timeZoneManager.GetUtc(view.ScheduleStartDate);
                schedule.EndDate = timeZoneManager.GetUtc(view.ScheduleEndDate);
                break;
            case PlayerNotificationScheduleType.OnSpecificDate:
                schedule.StartDate = timeZoneManager.GetUtc(view.ScheduleDate);
                break;
        }

        playerNotification.Image = imageHelper.GetImage();
        playerNotification.ImageUrl = imageHelper.ImageUrl;

        service.Save();
    }

    public void ShowHistory()
    {
        NotificationHistoryForm form =
            new NotificationHistoryForm(new NotificationHistoryService(service.PlayerNotification.Guid,
                service.Server));
        form.Show();
    }

    /// <summary>
    /// Opens a new form in Clone mode on a fresh service for the same Guid. OnLoad then clears the
    /// Guid on the copy.
    /// </summary>
    public void Resend()
    {
        var cloneService = new PlayerNotificationService(service.PlayerNotification.Guid, service.Server);
        var form = new PlayerNotificationForm(OperationType.Clone, cloneService);
        form.Show();
    }

    /// <summary>
    /// Removing the handler here pairs with the subscription in Load, so the closed form is no
    /// longer notified of offset changes.
    /// </summary>
    public void Close()
    {
        timeZoneManager.OnTimeOffsetChanged -= OnTimeOffsetChanged;
        view.Close();
    }

    public void OpenWebDocPage()
    {
        WebDocPages.DOCS_URL_PLAYER_NOTIFICATION.Open(service.WebDocPageUrl);
    }
}
