/*
 * Backs the window for creating, editing or cloning a news record. Create fills defaults. Edit and
 * Clone load the record from NewsService, apply the same defaults, then overwrite them with the
 * loaded values. Save builds a News from the current properties and sends it back to the service.
 * Init must run before any of these, because the bean it stores supplies the categories, week
 * days, faces and news-type config that later steps read. Choosing a category swaps in the content
 * editors for that news type, and these editors are cached per type code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.WeekDay;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Schedule.Week.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using Localization = Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.View;

class NewsViewModel : AsyncValidateSaveViewModel
{
    /// <summary>
    /// Set by Create, Edit or Clone. It decides whether SetDefault picks a category, whether the
    /// stored rule is reselected after access rules load, and whether Save sends the existing id.
    /// </summary>
    OperationType operationType;
    readonly NewsService newsService;
    readonly PlayerAccessRuleService playerAccessRuleService;
    readonly NewsContentViewModelFactory newsContentViewModelFactory;
    /// <summary>
    /// Stored by Init and read by the category, content and week-day code, so none of them can run
    /// before Init.
    /// </summary>
    NewsBean bean;
    /// <summary>
    /// The last loaded record, which stays null after Create. Save reads its Id in Edit mode, and
    /// OnCategoryChanged reads its rule guid in Edit and Clone modes.
    /// </summary>
    News news;
    string caption;
    string name;
    ObservableCollection<GuidItemViewModel> categories;
    BLBaseGUID selectedCategory;
    NewsFacesViewModel faces;
    bool accessRulesVisible;
    ObservableCollection<INewsContentViewModel<Localization.View.LocalizedContentViewModel>> contentViewModels; 
    INewsContentViewModel<Localization.View.LocalizedContentViewModel> selectedContentViewModel;
    DateTime publishDate;
    bool showOn;
    ObservableCollection<ItemViewModel<DayOfWeek>> weekDays;
    IReadOnlyList<DayOfWeek> selectedWeekDays;
    TimeSpan fromTime;
    TimeSpan toTime;
    bool archiveOn;
    DateTime archiveDate;
    string offsetString;
    /// <summary>
    /// Content view models cached by news type code. Switching back to a category reuses the same
    /// instances, so their state survives, and Init runs on each instance only once, when it is
    /// created.
    /// </summary>
    readonly IDictionary<BLBaseGUID, IReadOnlyList<INewsContentViewModel<Localization.View.LocalizedContentViewModel>>> createdViewModels;
    int priority;
 
    public ICommand CategoryChangedCommand { get; }
    public ICommand ChangeArchiveDateCommand { get; }
    public AccessRuleSingleSelectionViewModel UserRuleViewModel { get; }
    public OffsetViewModel OffsetViewModel { get; }

    public ObservableCollection<INewsContentViewModel<Localization.View.LocalizedContentViewModel>> ContentViewModels
    {
        get => contentViewModels;
        private set => SetPropertyValue(ref contentViewModels, value); 
    }

    public INewsContentViewModel<Localization.View.LocalizedContentViewModel> SelectedContentViewModel
    {
        get => selectedContentViewModel;
        set => SetPropertyValue(ref selectedContentViewModel, value); 
    }

    public string Caption
    {
        get => caption;
        set => SetPropertyValue(ref caption, value);
    }

    [Required(ErrorMessageResourceName = nameof(Resources.NAME_CANT_BE_EMPTY), ErrorMessageResourceType = typeof (Resources))]
    [StringLength(50)]
    public string Name
    {
        get => name;
        set => SetPropertyValue(ref name, value);
    }

    public int Priority
    {
        get => priority;
        set => SetPropertyValue(ref priority, value); 
    }

    public ObservableCollection<GuidItemViewModel> Categories
    {
        get => categories;
        private set => SetPropertyValue(ref categories, value);
    }

    public BLBaseGUID SelectedCategory
    {
        get => selectedCategory;
        set
        {
            // OnSelectedCategory runs only when the value actually changes. The access-rule panel
            // is refreshed separately, through CategoryChangedCommand.
            if (SetPropertyValue(ref selectedCategory, value))
                OnSelectedCategory();
        }
    }
    
    void OnSelectedCategory()
    {
        // The news type is looked up in the bean's config, and its content formats decide which
        // content editors are shown.
        var newsType = bean.NewsTypesConfig.GeNewsType(SelectedCategory);
        SetContentViewModels(newsType);
    }

    public NewsFacesViewModel Faces
    {
        get => faces;
        set => SetPropertyValue(ref faces, value); 
    }

    public bool AccessRulesVisible
    {
        get => accessRulesVisible;
        private set => SetPropertyValue(ref accessRulesVisible, value);
    }

    public DateTime PublishDate
    {
        get => publishDate;
        set
        {
            // ArchiveDate is revalidated because its rule compares it with this date.
            if (SetPropertyValue(ref publishDate, value)) 
                Validate(nameof(ArchiveDate));
        }
    }

    public bool ShowOn
    {
        get => showOn;
        set => SetPropertyValue(ref showOn, value);
    }
    public ObservableCollection<ItemViewModel<DayOfWeek>> WeekDays
    {
        get => weekDays;
        set => SetPropertyValue(ref weekDays, value);
    }

    public IReadOnlyList<DayOfWeek> SelectedWeekDays
    {
        get => selectedWeekDays;
        set
        {
            if (SetPropertyValue(ref selectedWeekDays, value))
                OnSelectedWeekDays();
        }
    }

    void OnSelectedWeekDays()
    {
        // An empty or null selection is never kept: it is replaced with every day listed in the
        // bean.
        if (SelectedWeekDays is null || !SelectedWeekDays.Any())
            SelectAllWeekDays();
    }

    void SelectAllWeekDays()
    {
        SelectedWeekDays = bean.WeekDayNames.Select(weekDayName => weekDayName.DayOfWeek).ToList();
    }

    public TimeSpan FromTime
    {
        get => fromTime;
        set => SetPropertyValue(ref fromTime, value);
    }

    public TimeSpan ToTime
    {
        get => toTime;
        set => SetPropertyValue(ref toTime, value);
    }

    public bool ArchiveOn
    {
        get => archiveOn;
        set
        {
            if (SetPropertyValue(ref archiveOn, value))
                OnArchiveOn();
        }
    }
    /// <summary>
    /// Turning archiving on or off re-runs the ArchiveDate check, so its error appears or clears.
    /// </summary>
    void OnArchiveOn() => Validate(nameof(ArchiveDate));
    
    public DateTime ArchiveDate
    {
        get => archiveDate;
        set => SetPropertyValue(ref archiveDate, value);
    }

    public string OffsetString
    {
        get => offsetString;
        private set => SetPropertyValue(ref offsetString, value);
    }

    /// <summary>
    /// This is the callback given to OffsetViewModel in the constructor, and it keeps the displayed
    /// offset text in step with the chosen offset.
    /// </summary>
    void OnOffsetChanged(TimeSpan offset)
    {
        OffsetString = TimeZoneManager.FormatOffset(offset);
    }

    void OnChangeArchiveDate(bool valueAccepted)
    {
        // Only an accepted edit is passed through ExtentsToDays, the same step SetDefault applies
        // to its default archive date.
        if (valueAccepted)
            ArchiveDate = ArchiveDate.ExtentsToDays();
    }
    
    /// <summary>
    /// The rule panel is shown only when the news type has a user access area. The rules then load
    /// asynchronously; if loading fails, the panel stays visible with its previous items. For Edit
    /// and Clone, the rule stored on the loaded record is reselected after loading.
    /// </summary>
    async Task OnCategoryChanged()
    {
        var newsType = bean.NewsTypesConfig.GeNewsType(SelectedCategory);
        if (newsType.UserAccessArea != null)
        {
            AccessRulesVisible = true;
            var result = await playerAccessRuleService.LoadAccessRules(newsType.UserAccessArea);
            if (result.IsLoaded)
            {
                UserRuleViewModel.SetData(result.Objects);
                if (operationType is OperationType.Edit or OperationType.Clone)
                    UserRuleViewModel.SelectedKey = news.UacRuleGuid;
            }
        }
        else
            AccessRulesVisible = false;
    }
    
    public NewsViewModel(NewsService newsService, NewsContentViewModelFactory newsContentViewModelFactory, NewsFacesViewModel facesViewModel, PlayerAccessRuleService playerAccessRuleService, 
        AccessRuleNavigationService accessRuleNavigationService, DateTimeService dateTimeService)
    {
        this.playerAccessRuleService = playerAccessRuleService;
        this.newsService = newsService;
        this.newsContentViewModelFactory = newsContentViewModelFactory;
        Faces = facesViewModel;
        // AllowNullItem lets the user choose no access rule at all.
        UserRuleViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService) {AllowNullItem = true};
        OffsetViewModel = new OffsetViewModel(dateTimeService, OnOffsetChanged);
        ContentViewModels = new ObservableCollection<INewsContentViewModel<Localization.View.LocalizedContentViewModel>>();
        CategoryChangedCommand = new AsyncCommand(OnCategoryChanged);
        ChangeArchiveDateCommand = new DelegateCommand<bool>(OnChangeArchiveDate);
        createdViewModels = new Dictionary<BLBaseGUID, IReadOnlyList<INewsContentViewModel<Localization.View.LocalizedContentViewModel>>>();
    }

    public void Init(NewsBean bean)
    {
        this.bean = bean;
        // Only the lists are filled here. Choosing a category and other values is left to
        // SetDefault and SetNews.
        Categories = ComboUtils.GetGuidItemViewModels(bean.NewsTypes);
        Faces.Init(bean.FacesByDomains);
        WeekDays = new ObservableCollection<ItemViewModel<DayOfWeek>>(bean.WeekDayNames.Select(weekDay => new DayOfWeekItemViewModel(weekDay.DayOfWeek, weekDay.Name, weekDay.ShortName)));
    }
    
    void SetDefault()
    {
        // Edit and Clone take their category from the record in SetNews, so only Create picks the
        // first one, which throws if the bean has no news types.
        if (operationType == OperationType.Create)
            SelectedCategory = Categories.First().Key;
        
        Faces.SelectAll();
        // The defaults are: today's UTC date for publishing and archiving, visibility from 00:00
        // to 23:59, priority 100, and all faces and week days selected.
        var now = TimeZoneManager.Instance.GetUtcNow().Date;
        PublishDate = now;
        OffsetViewModel.SetDefaultTimeZone();
        FromTime = default;
        ToTime = new TimeSpan(23, 59, 0);
        ArchiveDate = now.ExtentsToDays();
        Priority = 100;
        SelectAllWeekDays();
    }

    void SetContentViewModels(NewsType newsType)
    {
        // If the type's code is already cached, its view models are reused. Otherwise the factory
        // builds one per content format and each is initialised with the bean and the type's link
        // types.
        var key = newsType.Code;
        IReadOnlyList<INewsContentViewModel<Localization.View.LocalizedContentViewModel>> viewModels;
        if (createdViewModels.ContainsKey(key))
            viewModels = createdViewModels[key];
        else
        {
            viewModels = newsContentViewModelFactory.CreateViewModels(newsType.ContentFormats);
            createdViewModels.Add(key, viewModels);
            foreach (var viewModel in viewModels) 
                viewModel.Init(bean, newsType.LinkTypes);
        }
    
        // The existing collection is refilled in place rather than replaced. The first entry is
        // selected, and First throws if the type has no content formats.
        ContentViewModels.Clear();
        foreach (var viewModel in viewModels)
            ContentViewModels.Add(viewModel);
        SelectedContentViewModel = ContentViewModels.First();
    }

    public void Create()
    {
        Caption = "Add news record";
        operationType = OperationType.Create;
        SetDefault();
    }

    public void Edit(BLBaseGUID newsId)
    {
        Edit(newsId, "Edit news", OperationType.Edit);
    }
    
    public void Clone(BLBaseGUID newsId)
    {
        Edit(newsId, "Clone news", OperationType.Clone);
    }

    /// <summary>
    /// As an async void method, its caller cannot await it or catch its errors, so exceptions from
    /// loading are reported here through MessageHelper.
    /// </summary>
    async void Edit(BLBaseGUID newsId, string caption, OperationType operationType)
    {
        try
        {
            Caption = caption;
            this.operationType = operationType;
            await LoadNews(newsId);
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }
    }

    async Task LoadNews(BLBaseGUID newsId)
    {
        if (newsId is null)
            throw new ArgumentNullException(nameof(newsId));
        // Saving stays disabled while loading, and also stays disabled if the load does not
        // succeed.
        SaveEnabled = false;
        var result = await newsService.GetNewsData(newsId);
        if (result.IsLoaded)
        {
            SaveEnabled = true;
            // Defaults are applied first, so fields the record leaves empty (show-on days, archive
            // date) keep default values.
            SetDefault();
            SetNews(result.Value);
        }
    }
    
    INewsContentViewModel<Localization.View.LocalizedContentViewModel> FindContentViewModel(INewsContent<Localization.LocalizedContent> content)
    {
        var contentFormat = content.ContentFormat;
        // The match is made among the current ContentViewModels, which belong to the category
        // SetNews has just selected. If no editor handles the content's format, a
        // TorsatraException is thrown.
        var viewModel = ContentViewModels.FirstOrDefault(contentViewModel => contentViewModel.NewsContentFormat == contentFormat);
        if (viewModel is null)
            throw new TorsatraException($"Cant find viewModel for content format: {contentFormat}");
        return viewModel;
    }
        
    /// <summary>
    /// The order of steps matters here. The category is set first so that the content editors exist
    /// before FindContentViewModel searches them.
    /// </summary>
    void SetNews(NewsData newsData)
    {
        news = newsData.News;
        Name = news.Name;
        Priority = news.Priority;
        SelectedCategory = news.Category;

        if (news.Faces.Any())
            Faces.SelectedKeys = news.Faces;
        else
            Faces.SelectAll();

        if (news.UacRuleGuid != null)
        {
            // A single-item list holding the stored rule lets the selection show before the full
            // rule list is loaded.
            UserRuleViewModel.Items = new ObservableCollection<AccessRuleItemViewModel>
            {
                new (news.UacRuleGuid, news.UacRuleName, false)
            };
            UserRuleViewModel.SelectedKey = news.UacRuleGuid;
        }

        var publishDate = news.PublishDate;
        // Only the date part goes into PublishDate, and the offset goes to OffsetViewModel.
        PublishDate = publishDate.Date.DateTime;
        OffsetViewModel.SetTimeZone(publishDate.TimeOffset);
            
        if (news.ShowOnDays is { } showOnDays)
        {
            ShowOn = true;
            var weekDays = showOnDays.WeekDays.DaysOfWeek;
            if (weekDays.Any())
                SelectedWeekDays = weekDays;
            else 
                SelectAllWeekDays();
            FromTime = showOnDays.FromTime;
            ToTime = showOnDays.ToTime;
        }

        if (news.ArchiveDate != null)
        {
            ArchiveOn = true;
            ArchiveDate = news.ArchiveDate.DateTime;
        }
        
        // The editor for the content's format becomes the selected one and receives the link data
        // and then the content.
        SelectedContentViewModel = FindContentViewModel(news.Content);
        SelectedContentViewModel.SetData(newsData.InternalLinksData);
        SelectedContentViewModel.SetContent(news.Content);
    }
    protected override async Task Save()
    {
        // Only Edit sends the existing id. Create and Clone send null.
        var newsId = operationType == OperationType.Edit ? news.Id : null;
        var content = SelectedContentViewModel.GetContent();
        var newsToSave = new News(Name, SelectedCategory, Faces.SelectedKeys, 
            new DateWithTimeOffset(new StartDateTime(PublishDate), OffsetViewModel.Offset), content, Priority, newsId)
        {
            // Each optional part is included only while its switch is on. The rule is sent only
            // when the access panel is visible, the archive date only when ArchiveOn is set, and
            // the show-on days only when ShowOn is set.
            UacRuleGuid = AccessRulesVisible ? UserRuleViewModel.SelectedKey : null,
            ArchiveDate = ArchiveOn ? new EndDateTime(ArchiveDate) : null, 
            ShowOnDays = ShowOn ? new NewsShowOnDays(new WeekDays(SelectedWeekDays), FromTime, ToTime) : null,
        };
        OnSave(await newsService.SaveNews(newsToSave));
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        // Only ArchiveDate has a rule, and it applies only while archiving is on. The comparison
        // is strict, so an archive date on the publish date passes, while one a day earlier fails.
        if (propertyName == nameof(ArchiveDate) && ArchiveOn && ArchiveDate < PublishDate)
        {
            yield return new ValidationError("Archive Date must be greater than Publish Date");
        }
    }
}
